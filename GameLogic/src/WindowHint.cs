using Selravex.UI;
using UnityEngine;

/// <summary>
/// A line of help text shown inside a window, above its list; the text is the localised alias.
/// </summary>
public class WindowHint : MonoBehaviour
{
	[SerializeField] private SelravexUIText _label;
	[SerializeField] private string _alias;

	private void OnEnable()
	{
		if (!string.IsNullOrEmpty(_alias))
		{
			_label.Alias = _alias;
		}
	}
}
