/*
 * Presents a footballer with a 3D model. Awake keeps the model's start rotation and places a
 * player renderer once. Each Open with arguments reads the player and an optional second argument.
 * That argument sets the button layout and whether HUD updates stay blocked until Close. The
 * window then fills the name, position, flag, talent, level, perks, rarity styles and model. The
 * profile button closes this window before opening the player's profile.
 */
using System;
using Animations;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Passed as the second window argument, it picks the label and style of the right button when that
/// button is shown alone.
/// </summary>
public enum FootballerAnimBtn
{
    CONTINUE,
    OK
}

public class FootballerAnimationWindow : AnimationWindow
{
    [SerializeField] private PositionItem _position;
    [SerializeField] private PositionItem _combination;
    [SerializeField] private SelravexUIText _playerName;
    [SerializeField] private FlagItem _flagItem;
    [SerializeField] private TalentAnimationItem _talent;
    [SerializeField] private SelravexUIText _level;
    [SerializeField] private PerksItem _perks;

    [SerializeField] private Transform _footballerTransform;

    [SerializeField] private SelravexUIImage _pattern;
    [SerializeField] private UIColorStyle[] _glows;
    [SerializeField] private UIColorStyle[] _alphaGradients;
    [SerializeField] private Sprite[] _patternSprites;
    [SerializeField] private UIColorStyle _background;

    [SerializeField] private ColorStyle _shirtStyle;

    [SerializeField] private Transform _playerHolder;

    [SerializeField] private SelravexUIButton _profileButton;
    [SerializeField] private Vector2 _oneButtonPos = new Vector2(906f, -147f);
    [SerializeField] private Vector2 _twoButtonsPos = new Vector2(1198f, -147f);
    [SerializeField] private ButtonStyle _greenButtonStyle;
    [SerializeField] private ButtonStyle _blueButtonStyle;
    private PlayerRenderer _renderer;
    private GameLogic.Player _player;
    private Quaternion _startModelRotation;
    private bool _updateResourcesOnClose;

    protected override void Awake()
    {
        base.Awake();

        // Saved once so that each later enable can restore it.
        _startModelRotation = _footballerTransform.localRotation;
        _renderer = Game.AssetsManager.AddObject<PlayerRenderer>(PrefabNames.InterfacePlayer, _playerHolder);
        _renderer.transform.localPosition = Vector3.zero;
    }

    private void OnEnable()
    {
        // Each enable starts the model from the rotation saved in Awake.
        _footballerTransform.localRotation = _startModelRotation;
    }

    public override void Close(bool removeFromStack = true)
    {
        // Releases the HUD block that InitWindow set when the second argument was true.
        if (_updateResourcesOnClose)
        {
            Game.WindowsManager.HUD.UpdateBlocked = false;
        }

        base.Close(removeFromStack);
    }

    public void OpenProfile()
    {
        // Closes with removal from the stack before the profile opens, using the player kept from
        // InitWindow.
        Close(true);
        PlayerProfileWindowBuilder.Open(PlayerCellType.Team, _player);
    }

    public void ContinueBuying()
    {
        Back();
    }
    
    protected override void InitWindow(object[] args)
    {
        // The first argument is expected to be a player; any other type gives null here.
        _player = args[0] as GameLogic.Player;
        if (args.Length > 1)
        {
            // A bool second argument sets the flag and keeps the two-button layout, while an enum
            // one leaves the flag false and switches to one button. For example, (player, true)
            // blocks the HUD and shows ok next to the profile button. (player,
            // FootballerAnimBtn.CONTINUE) shows a blue continue button alone at the one-button
            // position.
            _updateResourcesOnClose = args[1] is bool ? (bool) args[1] : false;
            if (args[1] is FootballerAnimBtn)
            {
                FootballerAnimBtn btn = (FootballerAnimBtn) args[1];
                if (btn == FootballerAnimBtn.CONTINUE)
                {
                    _rightButtonText.Alias = "continue";
                    RightButtonStyle.UpdateStyle(_blueButtonStyle);
                }
                else
                {
                    _rightButtonText.Alias = "ok";
                    RightButtonStyle.UpdateStyle(_greenButtonStyle);
                }
                
                _profileButton.gameObject.SetActive(false);
                _rightButton.RectTransform.anchoredPosition = _oneButtonPos;
            }
            else
            {
                _rightButtonText.Alias = "ok";
                _rightButton.RectTransform.anchoredPosition = _twoButtonsPos;
                RightButtonStyle.UpdateStyle(_greenButtonStyle);
                _profileButton.gameObject.SetActive(true);
            }
        }
        else
        {
            _rightButtonText.Alias = "ok";
            _rightButton.RectTransform.anchoredPosition = _twoButtonsPos;
            RightButtonStyle.UpdateStyle(_greenButtonStyle);
            _profileButton.gameObject.SetActive(true);
        }

        if (_updateResourcesOnClose)
        {
            Game.WindowsManager.HUD.UpdateBlocked = true;
        }

        _playerName.text = string.Format("{0} {1}", _player.FirstName, _player.LastName);
        _position.Position = _player.Position;
        _combination.Position = _player.CombinationPosition;
        _flagItem.FlagID = _player.CountryID;
        _talent.Talent = _player.Talent;
        _level.text = _player.LevelWithBonuses.ToString();
        _perks.UpdatePerks(_player, false);
        SetPattern();
        UpdateStyles(_player.RarityId);
        SetupFootballer();
    }

    protected override void OnOpenCloseAnimationEnded()
    {
        base.OnOpenCloseAnimationEnded();

        if (!Game.TutorController.IsTutorialComplete)
        {
            Game.TutorController.OnFootballerPackOpen();
        }
    }

    private void UpdateStyles(int rarityId)
    {
        // The rarity id is used directly as the style index for every glow, gradient and the
        // background.
        _glows.ForEach(s => s.UpdateStyle(rarityId));
        _alphaGradients.ForEach(s => s.UpdateStyle(rarityId));
        _background.UpdateStyle(rarityId);
    }

    private void SetupFootballer()
    {
        // For rarity id 666, once the world cup pack is bought and before the shirt request flag
        // is set, the model wears a fixed shirt. That shirt is also written to the team when its
        // type differs. Setting the flag makes later opens use the team's shirt for this player.
        if (_player.RarityId == 666 && !Game.WorldCup.isSendUpdateTshirtServerRequest && Game.WorldCup.IsPackWasBought)
        {
            var tshirt = new selrizo.Tshirt()
            {
                Type = 20,
                PrimaryColor = 15,
                SecondaryColor = 5
            };

            _renderer.UpdateTshirt(tshirt, _shirtStyle);

            if (Game.State.Team.GetTshirt(null).Type != tshirt.Type)
            {
                Game.State.Team.UpdateTshirt(
                    tshirt.Type, tshirt.PrimaryColor, tshirt.SecondaryColor, tshirt.TernaryColor);
            }

            Game.WorldCup.isSendUpdateTshirtServerRequest = true;
        }
        else
        {
            _renderer.UpdateTshirt(Game.State.Team.GetTshirt(_player), _shirtStyle);
        }

        // The appearance is applied after the shirt in both branches.
        _renderer.UpdateAppearence(_player.Kicker);
    }

    private void SetPattern()
    {
        // Rarity id 5 takes the second pattern sprite and every other id the first, so the array
        // needs at least two entries whenever rarity 5 can occur.
        if (_player.RarityId == 5)
        {
            _pattern.sprite = _patternSprites[1];
        }
        else
        {
            _pattern.sprite = _patternSprites[0];
        }
    }
}
