/// <summary>
/// Player cell for an opponent's player that only displays information. It shows the last name in
/// the name text and can dress the cell in a given shirt. The action button and injury markers are
/// hidden. A click just plays a sound and opens the mini-profile hint in place of the base click
/// behaviour. OnEnable is overridden as empty, so no base enable logic runs for this cell. The
/// single-argument Init must run before the shirt is applied, which the two-argument Init does in
/// that order.
/// </summary>
public class OpponentPlayerCell : PlayerCell
{
	public override PlayerCellType CellType
	{
		get
		{
			return PlayerCellType.Opponent;
		}
	}

	protected override void OnEnable()
	{}

	public override void Init(GameLogic.Player pl)
	{
		base.Init(pl);

		Data.NameText.text = _player.LastName;
	}

	public void Init(GameLogic.Player pl, selrizo.Tshirt shirt)
	{
		Init(pl);

		Data.PlayerShirt.UpdateShirt(shirt);
	}

	public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
	{
		Game.SoundManager.PlaySound(Data.ClickSound, gameObject);

		Game.HintsController.ShowHint(transform as UnityEngine.RectTransform, Data.MiniProfileHintData);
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

		Data.Button.Label.gameObject.SetActive(true);

		Data.ContractResIcon.gameObject.SetActive(false);
		Data.ContractResText.gameObject.SetActive(false);
		Data.Button.gameObject.SetActive(false);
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

	/// <summary>
	/// Injury markers are always hidden here, whatever the player's state.
	/// </summary>
	protected override void SetupInjuries()
	{
		HideInjury();
	}
}
