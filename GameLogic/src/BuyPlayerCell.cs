/*
 * Player cell for a transfer slot that can be bought. Init sets up a green price button, resizes
 * the first bonus badge, fills the TOP11/PRO11 bonus badges and subscribes to purchase and sell
 * server events so the badges refresh; OnDisable removes the same two handlers. A click asks
 * PlayerUtils to buy the slot, and only on success plays a sound and disables the button.
 * SetupComponents chooses which widgets of the shared cell layout this cell type shows.
 */
using UnityEngine;

public class BuyPlayerCell : PlayerCell
{
	public override PlayerCellType CellType
	{
		get
		{
			return PlayerCellType.BuyPlayer;
		}
	}

	protected override void OnDisable()
	{
		// Removes the handlers Init adds; without this a disabled cell would keep refreshing its
		// badges on every purchase or sale.
		Game.ServerEventSystem.Remove(ServerEvent.PurchaseTransfer, UpdateTopLabel);
		Game.ServerEventSystem.Remove(ServerEvent.SellKicker, UpdateTopLabel);

		base.OnDisable();
	}

	public override void Init(GameLogic.Player pl)
	{
		base.Init(pl);

		SetupButton();

		// Sets a fixed badge width and text offset on each Init; only the x values change, while
		// height and y position are kept.
		Data.FirstBonus.rectTransform.sizeDelta = new Vector2(246f, Data.FirstBonus.rectTransform.sizeDelta.y);
		Data.FirstBonusText.rectTransform.anchoredPosition = new Vector2(-53f, Data.FirstBonusText.rectTransform.anchoredPosition.y);

		// Draws the badges once now, because the subscriptions below only fire on later purchases
		// or sales.
		UpdateTopLabel();
		Game.ServerEventSystem.Add(ServerEvent.PurchaseTransfer, UpdateTopLabel);
		Game.ServerEventSystem.Add(ServerEvent.SellKicker, UpdateTopLabel);
	}

	public override void OnButtonClick()
	{
		// The sound and the disable happen only when the purchase succeeds, so a failed attempt
		// leaves the button clickable.
		if (GameLogic.PlayerUtils.TryBuyPlayer(_player as GameLogic.TransferSlot))
		{
			Game.SoundManager.PlaySound(Data.BuySound, gameObject);
			Data.Button.ButtonEnabled = false;
		}
	}

	protected override void SetupComponents()
	{
		ClearPerks();

		Data.FlagItem.gameObject.SetActive(true);
		Data.NameText.gameObject.SetActive(true);
		Data.PositionItem.gameObject.SetActive(true);
		Data.CombinationItem.gameObject.SetActive(true);
		Data.TalentItem.gameObject.SetActive(true);
		Data.PerksGroup.gameObject.SetActive(true);
		Data.RarityBg.gameObject.SetActive(true);
		Data.LevelItem.gameObject.SetActive(true);
		Data.Button.gameObject.SetActive(true);
		Data.Button.Label.gameObject.SetActive(true);

		Data.ContractResIcon.gameObject.SetActive(false);
		Data.ContractResText.gameObject.SetActive(false);
		Data.RedCardObj.gameObject.SetActive(false);
		Data.LightInjuryObj.gameObject.SetActive(false);
		Data.HeavyInjuryObj.gameObject.SetActive(false);
		Data.TimerText.gameObject.SetActive(false);
		Data.SubstInObj.gameObject.SetActive(false);
		Data.SubstOutObj.gameObject.SetActive(false);
		Data.FirstBonus.gameObject.SetActive(false);
		Data.SecondBonus.gameObject.SetActive(false);
		Data.FirstBonusText.gameObject.SetActive(false);
		Data.SecondBonusText.gameObject.SetActive(false);
		Data.FirstBonusValue.gameObject.SetActive(false);
		Data.SecondBonusValue.gameObject.SetActive(false);

		Data.ButtonTimerBg.gameObject.SetActive(false);
		Data.ButtonTimerText.gameObject.SetActive(false);

		Data.CurrentTrainingBg.gameObject.SetActive(false);
		Data.CurrentTrainingLabel.gameObject.SetActive(false);
	}

	protected override void SetupButton()
	{
		base.SetupButton();

		// Re-enables the button on each setup, undoing the disable left by an earlier successful
		// purchase.
		Data.Button.ButtonEnabled = true;

		SetButtonToFullSize();

		Data.Button.ButtonType = WindowButtonType.Green;
		// The label format takes two arguments, the currency icon and the price text, passed in
		// that order to Format below.
		Data.Button.Label.TextForFormat = "{image0:93}{1}";
		Sprite icon;
		// Any price type other than Money gets the Boosters icon.
		if ((_player as GameLogic.TransferSlot).PriceType == selrizo.ResourceType.Money)
			icon = GameLogic.Utils.GetResourceIconNormal(selrizo.ResourceType.Money);
		else
			icon = GameLogic.Utils.GetResourceIconNormal(selrizo.ResourceType.Boosters);
		Data.Button.Label.Format(icon, GameLogic.Utils.GetPriceText((_player as GameLogic.TransferSlot).Price));
	}

	/// <summary>
	/// The optional argument lets this serve both as a server event handler and as a direct call.
	/// First fills the TOP11 badge and second the PRO11 badge. For example, first 3 and second 0
	/// shows TOP11 +3 with the second slot hidden; first 0 and second 2 moves PRO11 +2 into the
	/// first slot; both 0 hides both slots.
	/// </summary>
	private void UpdateTopLabel(object arg = null)
	{
		var first = 0;
		var second = 0;
		Game.State.Team.GetSkillWithPlayer(this.Player, out first, out second, false);

		if (first > 0)
		{
			SetTopBonus(Data.FirstBonusStyle, Data.FirstBonusText, Data.FirstBonusTextStyle, Data.FirstBonusValue, first);
			if (second > 0)
			{
				SetProBonus(Data.SecondBonusStyle, Data.SecondBonusText, Data.SecondBonusTextStyle, Data.SecondBonusValue, second);
			}
		}
		else
		{
			if (second > 0)
			{
				SetProBonus(Data.FirstBonusStyle, Data.FirstBonusText, Data.FirstBonusTextStyle, Data.FirstBonusValue, second);
			}
		}

		// Hiding is explicit because SetTopBonus and SetProBonus only ever activate objects, so a
		// badge from an earlier count would otherwise stay visible.
		if (first == 0 || second == 0)
		{
			Data.SecondBonus.gameObject.SetActive(false);
		}

		if (first == 0 && second == 0)
		{
			Data.FirstBonus.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns a badge slot into the TOP11 look and shows the value with a plus sign, so 3 becomes
	/// "+3".
	/// </summary>
	private void SetTopBonus(UIColorStyle imageBgStyle, Selravex.UI.SelravexUIText text, UIColorStyle textStyle, Selravex.UI.SelravexUIText valueText, int value)
	{
		imageBgStyle.gameObject.SetActive(true);
		text.gameObject.SetActive(true);
		valueText.gameObject.SetActive(true);
		imageBgStyle.UpdateStyle((int)BonusType.Top);
		textStyle.UpdateStyle((int)TextStyles.ButtonOnPopupYellowBigText);
		text.text = "TOP11";
		valueText.text = "+" + value;
	}

	/// <summary>
	/// Same as SetTopBonus but with the PRO11 text, the Pro background and the light blue text
	/// style.
	/// </summary>
	private void SetProBonus(UIColorStyle imageBgStyle, Selravex.UI.SelravexUIText text, UIColorStyle textStyle, Selravex.UI.SelravexUIText valueText, int value)
	{
		imageBgStyle.gameObject.SetActive(true);
		text.gameObject.SetActive(true);
		valueText.gameObject.SetActive(true);
		imageBgStyle.UpdateStyle((int)BonusType.Pro);
		textStyle.UpdateStyle((int)TextStyles.ButtonOnPopupLightBlueBigText);
		text.text = "PRO11";
		valueText.text = "+" + value;
	}
}
