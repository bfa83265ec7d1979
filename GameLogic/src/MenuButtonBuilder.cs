/*
 * A ButtonBuilder that spawns a MenuButton prefab as a child of its own RectTransform. It copies
 * the placeholder label's text settings, its own size, and the background rect's position and size
 * onto the spawned button. It then destroys the placeholder label objects so only the built button
 * remains visible.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class MenuButtonBuilder : ButtonBuilder
{
	public SelravexUIText Label;
	public RectTransform LabelContainer;
	public RectTransform BgRect;

	private RectTransform _rect;

	protected override void Awake()
	{
		// The rect must be cached before base.Awake, because base.Awake calls CreateButton, which
		// uses _rect.
		_rect = GetComponent<RectTransform>();
		base.Awake();
	}

	public override global::UnityEngine.UI.Button CreateButton()
	{
		MenuButton menuButton = Game.AssetsManager.AddObject<MenuButton>(PrefabNames.MenuButton, _rect);
		CopyLabelData(menuButton.label);
		RectTransform rt = menuButton.GetComponent<RectTransform>();
		CopyRectTransformData(rt);
		// Only the anchored position and size of BgRect are copied. BgRect itself is left in
		// place.
		menuButton.SetBgPosition(BgRect.anchoredPosition);
		menuButton.SetBgSize(BgRect.sizeDelta);

		DisableBuilderComponents();
		return menuButton;
	}

	private void CopyRectTransformData(RectTransform rt)
	{
		// Only sizeDelta is copied. The new button keeps its prefab anchors and position under
		// _rect.
		rt.sizeDelta = _rect.sizeDelta;
	}

	private void CopyLabelData(SelravexUIText lbl)
	{
		lbl.Type = Label.Type;
		lbl.LastReplacement = Label.LastReplacement;
		lbl.LastReplacementObjects = Label.LastReplacementObjects;
		lbl.text = Label.text;
		lbl.Alias = Label.Alias;
	}

	private void DisableBuilderComponents()
	{
		// Destroy takes effect at the end of the frame, so the placeholders still exist for the
		// rest of this Awake.
		Destroy(Label.gameObject);
		Destroy(LabelContainer.gameObject);
	}
}
