/*
 * Fills a match event plate for one footballer: number, name, level, rarity, talent, head and
 * shirt. It then turns on the visuals for the event type. The kit comes from the opponent team or
 * the player team, depending on the footballer's team type and whether the opponent is the guest.
 * Cards and injuries reveal prebuilt objects, and the stronger variants swap the sprite and glow
 * style. Goals spawn one ball per goal scored. Any other event type only logs an error, after the
 * shared fields are already filled.
 */
using GameLogic;
using Library11x11;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using Tshirt = selrizo.Tshirt;

public class PlayerEventPlate : MatchEventPlate
{
    [SerializeField] private SelravexUIText _nameLabel;
	[SerializeField] private SelravexUIText _numberLabel;
	[SerializeField] private PlayerLevelItem _levelLabel;

    [SerializeField] private UIColorStyle _glowOneCardStyle;
    [SerializeField] private UIColorStyle _glowColorInjuryStyle;
	[SerializeField] private UIColorStyle _rarityStyle;

	[SerializeField] private GameObject _injury;
    [SerializeField] private GameObject _oneCard;
    [SerializeField] private GameObject _twoCards;
	[SerializeField] private SelravexUIImage _cardImg;
	[SerializeField] private SelravexUIImage _injuryImg;
	[SerializeField] private TalentItem _talentItem;
	[SerializeField] private GameObject _goalsContainer;

	[SerializeField] private PlayerHead _playerHead;
	[SerializeField] private ShirtItem _playerShirt;

    private void Awake()
    {
        
    }

    public override void Init(GameEvent gameEvent)
    {
        // The event parameters are cast as FootballerEventParams and the footballer as Player. Any
        // other parameter type causes a failure here.
        Player player = (Player)(gameEvent.GameEventParams as FootballerEventParams).Footballer;

		_numberLabel.text = player.Number.ToString();
        _nameLabel.text = player.FullName;
		_levelLabel.Player = player;
		_rarityStyle.UpdateStyle(player.RarityId);
		_talentItem.Talent = player.Talent;

		var match = Game.State.Match;
		Tshirt shirt;
		// Uses the shirt that the footballer's own team wears in this match.
		if (GameLogic.Utils.IsOpponentEvent(player.TeamType, Game.State.Match.OpponentTeam.IsGuest ))
		{
			shirt = match.OpponentTeam.GetTshirt(player);
		}
		else
		{
			shirt = match.PlayerTeam.GetTshirt(player);
		}
		_playerShirt.UpdateShirt(shirt);
		_playerHead.Setup(player.Kicker.HeadParts);

		switch (gameEvent.EventType)
        {
            // A yellow card keeps the default card image and glow.
            case GameEventType.YELLOW_CARD:
                _oneCard.SetActive(true);
                break;
            // A red card reuses the single-card object but replaces its sprite and sets glow style
            // 2.
            case GameEventType.RED_CARD:
                _oneCard.SetActive(true);
                _cardImg.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconCardRed);
                _glowOneCardStyle.UpdateStyle(2);
                break;
            case GameEventType.SECOND_YELLOW_CARD:
                _twoCards.SetActive(true);
                break;
            case GameEventType.MINOR_INJURY:
                _injury.SetActive(true);
                break;
            // A serious injury reuses the injury object with a different sprite and glow style 1.
            // A minor injury keeps the defaults.
            case GameEventType.SERIUOS_INJURY:
                _injury.SetActive(true);
                _injuryImg.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconTraumaHard);
                _glowColorInjuryStyle.UpdateStyle(1);
                break;
            case GameEventType.GOAL:
                GoalEventParams goalEventParams = gameEvent.GameEventParams as GoalEventParams;
                int goalsScored = goalEventParams.GoalsScored;
                // One ball is added per goal scored, and only the first plays the "Goal"
                // animation.
                for (int i = 0; i < goalsScored; ++i)
                {
                    GameObject goalBall = Game.AssetsManager.AddObject(PrefabNames.GoalBall, _goalsContainer.transform);
                    if (i == 0)
                    {
                        goalBall.GetComponent<Animator>().Play("Goal");
                    }
                }
                break;
            default:
                Debug.LogErrorFormat("PlayerEventPlate Init ERROR - unsupported GameEvent of type {0}", gameEvent.EventType);
                return;
        }
    }
}
