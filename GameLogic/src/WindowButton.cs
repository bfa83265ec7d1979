/*
 * A styled button that colors its label and image from two ColorStyle assets, indexed by its
 * button type when enabled and by the Disable type when not. Setting either ButtonEnabled or
 * ButtonType recolors immediately.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(SelravexUIImage))]
public sealed class WindowButton : SelravexUIButton
{
	[SerializeField]
	private SelravexUIImage _image;
	[SerializeField]
	private ColorStyle _imageStyle;

	[SerializeField]
	private SelravexUIText _label;
	[SerializeField]
	private ColorStyle _labelStyle;

	[SerializeField]
	private WindowButtonType _type;

	public SelravexUIText Label { get { return _label; } }

	protected override void Awake() {
		base.Awake();
		// Assigning the serialized type through the property applies the starting colors.
		ButtonType = _type;
		_image = GetComponent<SelravexUIImage>();
	}
	
	public override bool ButtonEnabled {
		get { return base.ButtonEnabled; }
		set
		{
			Debug.Log("[test] ButtonEnabled " + value);
			base.ButtonEnabled = value;
			UpdateStyles(value ? _type.ToInt() : WindowButtonType.Disable.ToInt());
		}
	}

	public WindowButtonType ButtonType
	{
		get { return _type; }
		set { 
			_type = value;
			UpdateStyles(ButtonEnabled ? _type.ToInt() : WindowButtonType.Disable.ToInt());
		}
	}

	/// <summary>
	/// Either half is skipped when its style or target is unassigned.
	/// </summary>
	private void UpdateStyles(int value) {
		if (_labelStyle != null && _label != null) {
			_label.color = _labelStyle.GetColorByIndex(value);
		}
		
		if (_imageStyle != null && _image != null) {
			_image.color = _imageStyle.GetColorByIndex(value);
		}
	}
}
