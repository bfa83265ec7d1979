/*
 * A ButtonBuilder that spawns a WindowButton prefab under its own RectTransform. It copies the
 * placeholder label's text settings and color, its own size, the inherited enabled state and the
 * chosen button type onto it. It then destroys the placeholder label. A missing label on either
 * side is tolerated rather than dereferenced.
 */
using System;
using System.Collections.Generic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class WindowButtonBuilder : ButtonBuilder
{
	public SelravexUIText label;
	public WindowButtonType type;
	public List<UnityAction> onClickActions;

	private RectTransform _rect;

	protected override void Awake()
	{
		// The rect must be cached before base.Awake, because base.Awake calls CreateButton, which
		// reads _rect.
		_rect = GetComponent<RectTransform>();
		base.Awake();
	}

	public override global::UnityEngine.UI.Button CreateButton()
	{
		WindowButton windowButton = Game.AssetsManager.AddObject<WindowButton>(PrefabNames.WindowButton, _rect);
		CopyLabelData(windowButton.Label);
		RectTransform rt = windowButton.GetComponent<RectTransform>();
		CopyRectTransformData(rt);
		// The inherited ButtonEnabled value is read from this builder at build time.
		windowButton.ButtonEnabled = ButtonEnabled;
		windowButton.ButtonType = type;

		DisableBuilderComponents();
		return windowButton;
	}

	private void CopyRectTransformData(RectTransform rt)
	{
		rt.sizeDelta = _rect.sizeDelta;
	}

	private void CopyLabelData(SelravexUIText lbl)
	{
		// If either label is missing, nothing is copied and the spawned button keeps its prefab
		// text and color.
		if (lbl != null && label != null)
		{
		    lbl.Type = label.Type;
		    lbl.LastReplacement = label.LastReplacement;
		    lbl.LastReplacementObjects = label.LastReplacementObjects;
		    lbl.text = label.text;
		    lbl.Alias = label.Alias;
		    lbl.color = label.color;
        }
		
	}

	private void DisableBuilderComponents()
	{
		// Without a placeholder label there is nothing to remove, and the builder's other children
		// stay as they are.
		if (label != null)
		{
			Destroy(label.gameObject);
		}
	}
}
