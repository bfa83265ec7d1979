/*
 * Shows one building or complex, its level, bonuses, upgrade progress and the next build step, and
 * drives one context-dependent action button. Open or a switch to another building calls
 * InitWindow, which sets per-type labels. InitWindow then calls UpdateBuildingInfo, which caches
 * the current and next upgrade data and any blocking required building in fields. Those fields are
 * read by the text setters, the button setup and the click handler. While an item is being built,
 * a per-tick timer listener refreshes the countdown and the boost price. Server level-change and
 * build events re-enable the button and refresh the view, and Close unregisters every listener the
 * window added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;
using GameLogic;
using selrizo;
using Building = GameLogic.Building;

namespace Buildings
{
    /// <summary>
    /// InitWindow method in OnInitWindow event called after OpenWindow method when _building propertie is inited
    /// </summary>
    public class BuildingWindow : UIManager.Window
    {
        [SerializeField] private SelravexUIText _buildingName;
        [SerializeField] private SelravexUIText _buildingLevel;
        [SerializeField] private SelravexUIText _description;

        [SerializeField] private GameObject _maxLevelObj;

        [Header("Building and Complex bonuses")]
        [SerializeField] private GameObject _bonusesObj;
        [SerializeField] private SelravexUIText _bonus1Title;
        [SerializeField] private SelravexUIImage _bonus1Icon;
        [SerializeField] private SelravexUIText _bonus1Value;
        [SerializeField] private SelravexUIText _bonus2Title;
        [SerializeField] private SelravexUIImage _bonus2Icon;
        [SerializeField] private SelravexUIText _bonus2Value;
        [SerializeField] private SelravexUIImage _bonusTimeIcon;
        [SerializeField] private SelravexUIText _bonusTimeValue;

        [Header("Upgrades progress")]
        [SerializeField] private GameObject _progressObj;
        [SerializeField] private SelravexUIText _progressStatus;
        [SerializeField] private Slider _progressSlider;
        [SerializeField] private SelravexUIText _progressValues;
        [SerializeField] private RectTransform _progressGlowItem;
        /// <summary>
        /// Separator images between the slider's segments. Element 0 is the template for new
        /// copies, and the list grows in UpdateComplexProgress when a level allows more upgrades
        /// than there are separators.
        /// </summary>
        [SerializeField] private List<SelravexUIImage> _progressSeparators;

        [Header("Upgrade info")]
        [SerializeField] private SelravexUIImage _buildingImage;
        [SerializeField] private GameObject _imageLock;
        [SerializeField] private SelravexUIText _buildingTimer;
        [SerializeField] private VerticalLayoutGroup _upgradeLayoutGroup;
        [SerializeField] private SelravexUIText _upgradeName;
        [SerializeField] private SelravexUIText _firstAidUpgradeBonus;
        [SerializeField] private SelravexUIImage _upgradeBonusIcon;
        [SerializeField] private SelravexUIText _upgradeBonusValue;
        [SerializeField] private SelravexUIImage _upgradeBonusCapIcon;
        [SerializeField] private SelravexUIText _upgradeBonusCapValue;
        [SerializeField] private SelravexUIText _statusInfoText;
        [SerializeField] private SelravexUIImage _rewardUpgradeBonus1Icon;
        [SerializeField] private SelravexUIText _rewardUpgradeBonus1Value;
        [SerializeField] private SelravexUIImage _rewardUpgradeBonus2Icon;
        [SerializeField] private SelravexUIText _rewardUpgradeBonus2Value;
                
        [Header("UIButton")]
        [SerializeField] private SelravexUIButton _button;
        [SerializeField] private SelravexUIText _buttonText;
        [SerializeField] private Shadow _buttonTextShadow;
        [SerializeField] private UIButtonStyle _buttonStyleControl;
        [SerializeField] private ButtonStyle _greenBtnStyle;
        [SerializeField] private ButtonStyle _blueBtnStyle;
        [SerializeField] private ButtonStyle _yellowBtnStyle;
        
        [SerializeField] private SelravexUIButton _closeButton;
        [SerializeField] private GameObject _closeOverlay;

        [Header("Sounds")]
        [SerializeField] private ResourceNames _upgradeSound;
        [SerializeField] private ResourceNames _buildSound;
        /// <summary>
        /// Played when the button leads the player to a required building instead of starting a
        /// build.
        /// </summary>
        [SerializeField] private ResourceNames _conditionSound;

        private Building _building;
        private BuildingUpgradeParams _buildingUpgradeParam;
        private BuildingUpgradeParams _buildingNextUpgradeParam;
        private Complex _complex;
        /// <summary>
        /// Next complex part to build or upgrade. It is null for plain buildings and for complexes
        /// with no part left, which sends the button and the texts into the building-level
        /// branches.
        /// </summary>
        private ComplexPart _nextComplexPart;
        /// <summary>
        /// Set only while the complex itself is at level 0 but one of its parts is already above 0;
        /// it selects the zero-level unlock texts.
        /// </summary>
        private ComplexPart _nextComplexPartZeroLevel;
        private ComplexPartUpgrade _complexPartNextUpgradeParam;
        /// <summary>
        /// The item whose BuildTimeLeft drives the lock image, the timer, the yellow boost button
        /// and the click routing: the next complex part if there is one, else the building.
        /// </summary>
        private IBuildableItem _currentBuildableItem;
        /// <summary>
        /// Building that blocks the next building level; when it is non-null the button turns blue
        /// and leads to it.
        /// </summary>
        private Building _requiredBuilding;
        /// <summary>
        /// Building that blocks the complex parts allowed at the current level; only looked up when
        /// a next complex part exists.
        /// </summary>
        private Building _requiredBuildingForUpgrades;
        /// <summary>
        /// True when there is neither a next building level nor a next complex part; level-change
        /// handlers then skip refreshing.
        /// </summary>
        private bool _constructionCompleted;
        /// <summary>
        /// Denominator of the medkit counter. UpdateBonusesInfo sets it from the complex capacity
        /// before calling OnMedKitChange.
        /// </summary>
        private int _totalMedKitCount;

        /// <summary>
        /// Alternative anchored positions computed once in Awake; InitWindow and UpdateButton
        /// switch elements between them depending on building type and on whether the button text
        /// carries a resource icon.
        /// </summary>
        private Vector2 _buildingBonus2IconPosition;
        private Vector2 _complexBonusCapPosition;
        private Vector2 _buildingProgressStatusPosition;
        private Vector2 _complexProgressStatusPosition;
        private Vector2 _buttonTextPosition;
        private Vector2 _buttonTextWithResourcePosition;
        #region timer
        [Space]
        [SerializeField] private Animator _clockAnimator;
        private const string CLOCK_ANIMATOR_PLAY = "play";
        #endregion

        /// <summary>
        /// Gap between progress segments. It is used both to size each segment and to place
        /// separators and the glow item.
        /// </summary>
        private const int PROGRESS_SEPARATOR_WIDTH = 6;
        private const string CHANGE_ANIMATION = "Change";
        /// <summary>
        /// Spacing of the upgrade layout group, widened to the med centre value only when the med
        /// centre shows a new-part first-aid bonus.
        /// </summary>
        private const int DEFAULT_UPGRADE_GROUP_SPACING = 8;
        private const int MEDCENTRE_UPGRADE_GROUP_SPACING = 16;

        /// <summary>
        /// Raised on every InitWindow before the view is filled; Close clears all subscribers.
        /// </summary>
        public event System.Action<BuildingWindow> OnInitWindow;
        public int BuildingId { get { return _building.Id; } }
        public Building Building { get { return _building; } }

        /// <summary>
        /// Captures layout positions before any InitWindow moves these elements. Each keeps one
        /// axis from the scene layout and fixes the other, so later switches always return to the
        /// same spots.
        /// </summary>
        private void Awake()
        {
            _buildingBonus2IconPosition = new Vector2(249, _bonus2Icon.rectTransform.anchoredPosition.y);
            _complexBonusCapPosition = new Vector2(515, _bonus2Icon.rectTransform.anchoredPosition.y);
            _buildingProgressStatusPosition = new Vector2(_progressStatus.rectTransform.anchoredPosition.x, -34);
            _complexProgressStatusPosition = new Vector2(_progressStatus.rectTransform.anchoredPosition.x, 0); ;
            _buttonTextPosition = new Vector2(_buttonText.rectTransform.anchoredPosition.x, -6);
            _buttonTextWithResourcePosition = new Vector2(_buttonText.rectTransform.anchoredPosition.x, 0);
        }

        /// <summary>
        /// Base opening runs first, then the window is filled for args[0], which GetOpenParams
        /// stores as the building. The bottom menu is hidden until BeginClosing shows it again. The
        /// close button appears only once the tutorial is complete, and the overlay hidden here is
        /// shown again while closing.
        /// </summary>
        public override void Open(object[] args)
        {
            base.Open(args);
            InitWindow(args[0] as Building);
            Game.WindowsManager.BottomMenu.HideWithAnimation();
            // These four subscriptions are matched by the removals in Close.
            Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
            Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, OnComplexPartLevelChange);
            Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, OnBuildComplexPart);
            Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, OnBuildBuilding);
            _closeOverlay.SetActive(false);
            _closeButton.gameObject.SetActive(Game.TutorController.IsTutorialComplete);
            // Re-enables the action button, which a click may have left disabled while a request
            // was pending.
            _button.ButtonEnabled = true;
        }

        /// <summary>
        /// Reopening repeats the full Open path and then asks the world view to focus the shown
        /// building.
        /// </summary>
        public override void ReOpen(object[] args)
        {
            Open(args);
            BuildingWorldView.Focus(_building.Id);
        }

        /// <summary>
        /// Removes the server subscriptions from Open and any medkit or timer listeners added by
        /// InitWindow or StartConstructionUpdate, so no callback runs on a closed window.
        /// </summary>
        public override void Close(bool removeFromStack = true)
        {
            Debug.Log("[BuildingWindow] Close!");
            Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
            Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, OnComplexPartLevelChange);
            Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, OnBuildComplexPart);
            Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, OnBuildBuilding);

            EventManager.RemoveEventListener(InGameEvent.MedKitChange, OnMedKitChange);
            Game.Timer.RemoveEventListener(0, OnMedKitTimerTick);
            Game.Timer.RemoveEventListener(0, OnBuildingTimerTick);
            OnInitWindow = null;
            base.Close(removeFromStack);
        }

        public override object[] GetOpenParams()
        {
            return new object[] { _building };
        }

        /// <summary>
        /// Swaps the shown building behind the change animation; for the same building nothing
        /// happens. Only the field is set here, and the view is rebuilt later in
        /// OnChangeAnimationFadeReached.
        /// </summary>
        public void ChangeWindow(Building building)
        {
            if (_building != building)
            {
                _animator.Play(CHANGE_ANIMATION, -1, 0);
                _building = building;
            }
        }

        /// <summary>
        /// Second half of ChangeWindow: fills the window for the building stored there.
        /// </summary>
        public void OnChangeAnimationFadeReached()
        {
            InitWindow(_building);
        }

        /// <summary>
        /// Resets and fills every part of the window for one building; Open, ChangeWindow and
        /// RequiredBuildingAction all call it. It is safe to call again on an open window because
        /// the listeners from the previous call are removed first. _complex is null unless the
        /// building is a Complex, and the complex branch below depends on it being set.
        /// </summary>
        public void InitWindow(Building building)
        {
            _building = building;
            // Subscribers run after _building is set but before _complex and the UI are updated.
            OnInitWindow.InvokeSafe(this);
            _complex = _building as Complex;

            // Without these removals, retargeting to another building would stack medkit and timer
            // callbacks from the previous one.
            EventManager.RemoveEventListener(InGameEvent.MedKitChange, OnMedKitChange);
            Game.Timer.RemoveEventListener(0, OnMedKitTimerTick);
            Game.Timer.RemoveEventListener(0, OnBuildingTimerTick);

            // Cleared here because UpdateBuildingInfo sets it only when a next step exists; this
            // keeps a blocking building from the previous target from routing the button.
            _requiredBuilding = null;

            _buildingName.Alias = _building.Parameters.Name;
            _description.Alias = _building.Parameters.Description;

            _bonus2Title.gameObject.SetActive(building.Parameters.BuildingType == BuildingType.Complex);

            if (building.Parameters.BuildingType == BuildingType.Building)
            {
                _bonus1Title.horizontalOverflow = HorizontalWrapMode.Overflow;
                _bonus2Icon.rectTransform.anchoredPosition = _buildingBonus2IconPosition;

                // The office shows its footballer bonus in the bonus block, so its titles get
                // office-specific aliases.
                if (building.Id == Building.OFFICE_ID)
                {
                    _bonus1Title.Alias = "office_lvl_bonuses";
                    _statusInfoText.Alias = "office_lvl_bonuses_update";
                }

                _progressSlider.gameObject.SetActive(false);
            }
            else
            {
                // Only the med centre shows the replenishment timer.
                _bonusTimeIcon.gameObject.SetActive(building.Id == Building.MED_CENTRE_ID);
                _bonus1Title.horizontalOverflow = HorizontalWrapMode.Wrap;
                // The complex resource icon is reused for the current and upcoming bonus icons.
                _bonus1Icon.sprite = _complex.ComplexPartsParams.ResourceType.GetResourceIconBig();
                _upgradeBonusIcon.sprite = _bonus1Icon.sprite;
                _upgradeBonusCapIcon.sprite = _bonus1Icon.sprite;

                if (building.Id == Building.MED_CENTRE_ID)
                {
                    _bonus1Title.Alias = "first_aid_kits";
                    _bonus2Title.Alias = "replenishment";
                    // Filled once right away so the timer text is correct before the first timer
                    // tick.
                    OnMedKitTimerTick(null);
                    EventManager.AddEventListener(InGameEvent.MedKitChange, OnMedKitChange);
                    Game.Timer.AddEventListener(0, OnMedKitTimerTick);
                }
                else
                {
                    _bonus1Title.Alias = "accumulation";
                    _bonus1Value.Alias = "accumulation_value";
                    _bonus2Title.Alias = "accumulation_limit";
                    _bonus2Icon.rectTransform.anchoredPosition = _complexBonusCapPosition;
                    _bonus2Icon.sprite = _bonus1Icon.sprite;
                }
            }

            // Stops any running clock animation; StartConstructionUpdate restarts it if something
            // is being built.
            PlayClockAnimation(false);

            UpdateBuildingInfo();

            // _constructionCompleted is set by UpdateBuildingInfo just above, so at maximum level
            // the status label keeps its position.
            if (!_constructionCompleted)
            {
                _progressStatus.rectTransform.anchoredPosition = building.Parameters.BuildingType == BuildingType.Building ? _buildingProgressStatusPosition : _complexProgressStatusPosition;
            }
        }

        public void OnCloseClick()
        {
            Close(true);
        }

        /// <summary>
        /// The action depends on state cached by UpdateBuildingInfo. While something is building it
        /// tries a boost; otherwise it leads to a blocking building or starts the complex part or
        /// building upgrade. Each Try call that reports success disables the button until a server
        /// event handler re-enables it, which stops repeated requests.
        /// </summary>
        public void OnButtonClick()
        {
            if (_currentBuildableItem.BuildTimeLeft > 0)
            {
                if (_nextComplexPart != null)
                {
                    _button.ButtonEnabled = !BuildingsUtils.TryComplexPartBoost(_nextComplexPart);
                }
                else
                {
                    _button.ButtonEnabled = !BuildingsUtils.TryBoostBuildingUpgrade(_building);
                }
            }
            else
            {
                if (_nextComplexPart != null)
                {
                    if (_requiredBuildingForUpgrades != null)
                    {
                        // The dependency list comes from the current level's allowed upgrades,
                        // matching the lookup of _requiredBuildingForUpgrades.
                        RequiredBuildingAction(_requiredBuildingForUpgrades, _buildingUpgradeParam.AllowedUpgrades.NecessaryBuildings);
                    }
                    else
                    {
                        _button.ButtonEnabled = !BuildingsUtils.TryBuildComplexPart(_nextComplexPart, StartConstructionUpdate);
                    }
                }
                else
                {
                    if (_requiredBuilding != null)
                    {
                        RequiredBuildingAction(_requiredBuilding, _buildingNextUpgradeParam.NecessaryBuildings);
                    }
                    else
                    {
                        // Only a timed upgrade passes StartConstructionUpdate as a callback, so
                        // the lock, timer and boost button appear once construction starts; an
                        // instant upgrade does not need them.
                        if (_buildingNextUpgradeParam.ConstructionTime > 0)
                        {
                            _button.ButtonEnabled = !BuildingsUtils.TryUpgradeBuilding(_building, StartConstructionUpdate);
                        }
                        else
                        {
                            _button.ButtonEnabled = !BuildingsUtils.TryUpgradeBuilding(_building);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the overlay and restores the bottom menu that Open hid before the base closing
        /// sequence runs.
        /// </summary>
        protected override void BeginClosing()
        {
            _closeOverlay.SetActive(true);
            Game.WindowsManager.BottomMenu.ShowWithAnimation();
            base.BeginClosing();
        }

        /// <summary>
        /// With more than one dependency, opens the dependencies window with the list and this
        /// window. With exactly one, it retargets this window to that building and focuses it in
        /// the world.
        /// </summary>
        private void RequiredBuildingAction(Building reqBuilding, List<IdLevelPair> necessaryBuildings)
        {
            Game.SoundManager.PlaySound(_conditionSound, gameObject);
            if (necessaryBuildings.Count > 1)
            {
                Game.WindowsManager.OpenWindow(PrefabNames.BuildDependenciesWindow, new object[] { necessaryBuildings, this });
            }
            else
            {
                InitWindow(reqBuilding);
                BuildingWorldView.Focus(reqBuilding.Id);
            }
        }

        /// <summary>
        /// Any building level change re-enables the button. For the shown building, the whole view
        /// is refreshed.
        /// </summary>
        private void OnBuildingLevelChange(object arg)
        {
            _button.ButtonEnabled = true;

            if (_constructionCompleted)
            {
                return;
            }

            var data = arg as BuildingLevelChange;
            if (data.Id == _building.Id)
            {
                PlayClockAnimation(false);
                UpdateBuildingInfo();
            }
            //Update state after one of previous building level is upgraded
            else
            {
                // A change to another building matters only when idle and blocked by a required
                // building, since that upgrade may have lifted the restriction. Example: shown
                // complex idle, _requiredBuildingForUpgrades set, another building levels up, and
                // UpdateBuildingInfo runs again.
                if (_currentBuildableItem.BuildTimeLeft <= 0)
                {
                    if ((_nextComplexPart != null && _requiredBuildingForUpgrades != null)
                        || (_nextComplexPart == null && _requiredBuilding != null))
                    {
                        UpdateBuildingInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Same as OnBuildingLevelChange but for complex part upgrades, which are compared by the
        /// owning building id.
        /// </summary>
        private void OnComplexPartLevelChange(object arg)
        {
            _button.ButtonEnabled = true;

            if (_constructionCompleted)
            {
                return;
            }

            var data = arg as ComplexUpgradeLevelChange;
            if (data.BuildingId == _building.Id)
            {
                PlayClockAnimation(false);
                UpdateBuildingInfo();
            }
        }

        private void OnBuildBuilding(object obj)
        {
            _button.ButtonEnabled = true;
        }

        private void OnBuildComplexPart(object obj)
        {
            _button.ButtonEnabled = true;
        }

        /// <summary>
        /// Recomputes all cached step fields first, because UpdateBonusesInfo, the upgrade-info
        /// setters, StartConstructionUpdate and OnButtonClick all read them. The order matters:
        /// _nextComplexPart decides _complexPartNextUpgradeParam, _requiredBuildingForUpgrades and
        /// _currentBuildableItem.
        /// </summary>
        private void UpdateBuildingInfo()
        {
            _buildingUpgradeParam = _building.GetCurrentLevelUpgrade();
            _buildingNextUpgradeParam = _building.GetNextLevelUpgrade();
            _nextComplexPart = _complex != null ? _complex.GetNextComplexPart() : null;
            _nextComplexPartZeroLevel = (_complex != null && _complex.Level == 0) ? _complex.ComplexParts.Find(p => p.Level > 0) : null;
            _complexPartNextUpgradeParam = _nextComplexPart != null ? _nextComplexPart.GetNextLevelUpgrade() : null;
            _requiredBuildingForUpgrades = _nextComplexPart != null ? Game.State.BuildingsManager.GetRequiredBuildingForUpgrades(_buildingUpgradeParam) : null;
            _currentBuildableItem = _nextComplexPart != null ? (IBuildableItem)_nextComplexPart : _building;

            // Example: a plain building at its last level has no next upgrade and no complex part,
            // so the progress block is hidden and the max-level marker is shown.
            _constructionCompleted = (_buildingNextUpgradeParam == null && _nextComplexPart == null);

            _buildingLevel.Alias = _building.Level == 0 ? "not_builded" : "level_value";

            if (_building.Level > 0)
            {
                // Level 0 uses the "not_builded" alias, which gets no number.
                _buildingLevel.Format(_building.Level);
            }

            _progressObj.SetActive(!_constructionCompleted);
            _maxLevelObj.SetActive(_constructionCompleted);

            UpdateBonusesInfo();

            if (!_constructionCompleted)
            {
                // A complex uses its next part's upgrade-list name. A plain building uses its name
                // plus the next level, so level 3 next gives "<name>_3.png".
                var iconName = _nextComplexPart != null ? _nextComplexPart.UpgradeParamList.Name : $"{_building.Parameters.Name}_{_buildingNextUpgradeParam.Level}";
                _buildingImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.BuildingImages, iconName + ".png");
                _requiredBuilding = Game.State.BuildingsManager.GetRequiredBuilding(_buildingNextUpgradeParam);

                // True when a complex part can be built now, meaning no building blocks the
                // current level's upgrades.
                var upgradeNewComplexPart = _nextComplexPart != null && _requiredBuildingForUpgrades == null;
                // Bonus icons appear for a buildable non-med-centre part or in the zero-level
                // unlock view; the med centre shows its bonus through _firstAidUpgradeBonus
                // instead.
                var showBonusIcons = (_building.Id != Building.MED_CENTRE_ID && upgradeNewComplexPart) || _nextComplexPartZeroLevel != null;

                _progressStatus.gameObject.SetActive(_building.Level > 0);
                _upgradeName.gameObject.SetActive(_building.Id == Building.BASE_ID || upgradeNewComplexPart || _nextComplexPartZeroLevel != null);
                _firstAidUpgradeBonus.gameObject.SetActive(_building.Id == Building.MED_CENTRE_ID && upgradeNewComplexPart);
                _statusInfoText.gameObject.SetActive(!upgradeNewComplexPart && _nextComplexPartZeroLevel == null);
                _upgradeBonusIcon.gameObject.SetActive(showBonusIcons);
                _upgradeBonusCapIcon.gameObject.SetActive(showBonusIcons);
                _rewardUpgradeBonus1Icon.gameObject.SetActive(_building.Id == Building.OFFICE_ID);
                _upgradeLayoutGroup.spacing = _building.Id == Building.MED_CENTRE_ID && upgradeNewComplexPart ? MEDCENTRE_UPGRADE_GROUP_SPACING : DEFAULT_UPGRADE_GROUP_SPACING;

                if (_building.Parameters.BuildingType == BuildingType.Building)
                {
                    SetBuildingUpgradeInfo();
                }
                else
                {
                    UpdateComplexProgress();
                    SetComplexUpgradeInfo();
                }

                StartConstructionUpdate();
            }
        }

        /// <summary>
        /// The bonus block exists only from level 1. The office shows its first building bonus; the
        /// med centre shows current medkits over capacity; other complexes show total growth and
        /// total capacity.
        /// </summary>
        private void UpdateBonusesInfo()
        {
            _bonusesObj.SetActive(_building.Level > 0);

            if (_building.Level == 0)
            {
                return;
            }

            _bonus1Title.gameObject.SetActive(_building.Parameters.BuildingType == BuildingType.Complex || _building.Id == Building.OFFICE_ID);
            _bonus2Icon.gameObject.SetActive(_building.Parameters.BuildingType == BuildingType.Complex && _building.Id != Building.MED_CENTRE_ID);

            if (_building.Id == Building.OFFICE_ID)
            {
                _bonus1Icon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconFootballer, string.Empty);
                _bonus1Value.text = _buildingUpgradeParam.BuildingBonuses[0].Value.ToStringNumber();
            }
            else
            {
                if (_building.Id == Building.MED_CENTRE_ID)
                {
                    _totalMedKitCount = _complex.TotalCapacity;
                    OnMedKitChange(null);
                }
                else if (_building.Parameters.BuildingType == BuildingType.Complex)
                {
                    _bonus1Value.Format(_complex.TotalGrowth.ToStringNumber());
                    _bonus2Value.text = _complex.TotalCapacity.ToStringNumber();
                }
            }
        }

        /// <summary>
        /// Fills the upgrade texts for the special plain buildings. Office example: next level
        /// bonus 12 and current 10 show "+2", and if the current level lacks that bonus type it
        /// shows "+12".
        /// </summary>
        private void SetBuildingUpgradeInfo()
        {
            if (_building.Id == Building.STADIUM_ID)
            {
                _statusInfoText.Alias = _building.Level > 0 ? "stadium_upgrade_text" : "stadium_zero_unlock_1";
                if (_building.Level > 0)
                {
                    _statusInfoText.Format(_buildingNextUpgradeParam.Level);
                }
            }
            else if (_building.Id == Building.OFFICE_ID)
            {
                var bonusType = _buildingNextUpgradeParam.BuildingBonuses[0].BonusType;
                _rewardUpgradeBonus1Icon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconFootballer, string.Empty);
                _rewardUpgradeBonus1Value.text = $"+{(_buildingNextUpgradeParam.BuildingBonuses[0].Value - GetBuildingBonusValue(bonusType)).ToStringNumber()}";
            }
            else if (_building.Id == Building.BASE_ID)
            {
                // Base texts are chosen by the current level number appended to the alias.
                _upgradeName.Alias = "base_lvl_title_" + _building.Level;
                _statusInfoText.Alias = "base_lvl_bonuses_" + _building.Level;
            }
        }

        /// <summary>
        /// Sets the segmented progress slider for the complex. Its maximum is the number of
        /// upgrades allowed at the current level, and its value is the number already built. With
        /// none allowed, the slider is hidden and nothing else is laid out.
        /// </summary>
        private void UpdateComplexProgress()
        {
            var maxUpgrades = _buildingUpgradeParam.AllowedUpgrades.Upgrades != null ? _buildingUpgradeParam.AllowedUpgrades.Upgrades.Count : 0;
            _progressSlider.gameObject.SetActive(maxUpgrades > 0);

            if (maxUpgrades == 0)
            {
                return;
            }

            _progressSlider.maxValue = maxUpgrades;
            _progressSlider.value = _complex.GetBuiltUpgradesOnCurrentLevel();

            // Coloring shows what remains: at 0 everything is grey, part way only "/ max" is grey
            // (for example "2 / 4"), and when full nothing is grey.
            if (_progressSlider.value == 0)
            {
                _progressValues.text = $"<color=#b3b3b3DE>{_progressSlider.value} / {_progressSlider.maxValue}</color>";
            }
            else if (_progressSlider.value < _progressSlider.maxValue)
            {
                _progressValues.text = $"{_progressSlider.value} <color=#b3b3b3DE>/ {_progressSlider.maxValue}</color>";
            }
            else
            {
                _progressValues.text = $"{_progressSlider.value} / {_progressSlider.maxValue}";
            }

            //Update separators and progress item
            var targetSliderWidth = (_progressSlider.transform as RectTransform).sizeDelta.x;
            var separatorWidth = 0f;

            if (_progressSlider.maxValue > 0)
            {
                // Segment width = (slider width − gaps) / segments. Example: width 300 and 4
                // upgrades give (300 − 6·3) / 4 = 70.5.
                separatorWidth = (targetSliderWidth - PROGRESS_SEPARATOR_WIDTH * (_progressSlider.maxValue - 1)) / _progressSlider.maxValue;
            }

            _progressGlowItem.sizeDelta = new Vector2(separatorWidth, _progressGlowItem.sizeDelta.y);

            // Needs maxValue − 1 separators. The loop runs over the larger of that count and the
            // existing list, so extra ones are hidden and missing ones are cloned from element 0.
            for (int i = 0, max = Mathf.Max((int)_progressSlider.maxValue - 1, _progressSeparators.Count); i < max; i++)
            {
                if (i >= _progressSlider.maxValue - 1)
                {
                    _progressSeparators[i].gameObject.SetActive(false);
                }
                else
                {
                    if (i >= _progressSeparators.Count)
                    {
                        // The clone is added at index Count, which equals i, so the position line
                        // below addresses the new element.
                        var separator = Instantiate(_progressSeparators[0], _progressSlider.fillRect);
                        _progressSeparators.Add(separator);
                    }
                    else
                    {
                        _progressSeparators[i].gameObject.SetActive(true);
                    }
                    // Separator i sits at the right edge of segment i. With width 70.5 they land
                    // at 70.5, 147 and 223.5.
                    _progressSeparators[i].rectTransform.anchoredPosition = new Vector2(separatorWidth + (separatorWidth + PROGRESS_SEPARATOR_WIDTH) * i, _progressSeparators[0].rectTransform.anchoredPosition.y);
                }
            }
        }

        /// <summary>
        /// Precedence: the zero-level unlock view first, then the next part's bonuses or its
        /// blocking building, then a blocking building for the next level, and otherwise a ready
        /// notice. Shown bonuses are the difference from the part's current upgrade, and a missing
        /// current upgrade counts as 0.
        /// </summary>
        private void SetComplexUpgradeInfo()
        {
            if (_nextComplexPartZeroLevel != null)
            {
                if (_building.Id == Building.MED_CENTRE_ID)
                {
                    _upgradeName.Alias = "med_center_level_1";
                    _upgradeBonusValue.Alias = "med_zero_unlock_1";
                    _upgradeBonusCapValue.Alias = "med_zero_unlock_2";
                    _upgradeBonusCapValue.Format(_nextComplexPartZeroLevel.GetCurrentLevelUpgrade().CapacityBonus.ToStringNumber());
                }
                else
                {
                    _upgradeName.Alias = "pro_center_level_1";
                    _upgradeBonusValue.Alias = "pro_zero_unlock_1";
                    _upgradeBonusCapValue.Alias = "accumulation_value";
                    _upgradeBonusCapValue.Format(_nextComplexPartZeroLevel.GetCurrentLevelUpgrade().GrowthBonus.ToStringNumber());
                }
            }
            else if (_nextComplexPart != null)
            {
                if (_requiredBuildingForUpgrades != null)
                {
                    ShowRequiredBuildingInfo(_requiredBuildingForUpgrades);
                }
                else
                {
                    _upgradeName.text = $"{Localization.Get(_nextComplexPart.UpgradeParamList.Name).String}-{_complexPartNextUpgradeParam.Level}";
                    var prevUpgrade = _nextComplexPart.GetCurrentLevelUpgrade();

                    if (_building.Id == Building.MED_CENTRE_ID)
                    {
                        // Example: next capacity 15, current 10, gives a first-aid bonus of 5; for
                        // a part with no current upgrade it gives 15.
                        _firstAidUpgradeBonus.Format(_complexPartNextUpgradeParam.CapacityBonus - (prevUpgrade != null ? prevUpgrade.CapacityBonus : 0));
                    }
                    else
                    {
                        _upgradeBonusValue.Alias = "accumulation_value";
                        _upgradeBonusValue.Format((_complexPartNextUpgradeParam.GrowthBonus - (prevUpgrade != null ? prevUpgrade.GrowthBonus : 0)).ToStringNumber());

                        _upgradeBonusCapValue.Alias = "accumulation_limit_bonus";
                        _upgradeBonusCapValue.Format((_complexPartNextUpgradeParam.CapacityBonus - (prevUpgrade != null ? prevUpgrade.CapacityBonus : 0)).ToStringNumber());
                    }
                }
            }
            else if (_requiredBuilding != null)
            {
                ShowRequiredBuildingInfo(_requiredBuilding);
            }
            else
            {
                _statusInfoText.Alias = "ready_to_upgrade";
            }
        }

        /// <summary>
        /// Called directly, or with an argument as the completion callback of a timed build. In
        /// that case it unregisters itself from both build events first, so it runs once per
        /// request. While time remains it shows the lock, the yellow boost button and a ticking
        /// timer; otherwise it shows the next step's construction time, or "instantly" when that
        /// time is 0.
        /// </summary>
        private void StartConstructionUpdate(object arg = null)
        {
            if (arg != null)
            {
                Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, StartConstructionUpdate);
                Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, StartConstructionUpdate);
            }

            _imageLock.gameObject.SetActive(_currentBuildableItem.BuildTimeLeft > 0);
            UpdateButton();

            if (_currentBuildableItem.BuildTimeLeft > 0)
            {
                PlayClockAnimation(true);
                OnBuildingTimerTick(null);
                UpdateButtonImage(false);
                Game.Timer.AddEventListener(0, OnBuildingTimerTick);
            }
            else
            {
                // Uses the upgrade that the button would start: the complex part's next upgrade if
                // a part exists, else the building's next level.
                var upgradeParams = _nextComplexPart != null ? (UpgradeParams)_complexPartNextUpgradeParam : _buildingNextUpgradeParam;

                if (upgradeParams.ConstructionTime > 0)
                {
                    SetTime(_buildingTimer, upgradeParams.ConstructionTime);
                }
                else
                {
                    _buildingTimer.Alias = "instantly";
                }

                Game.Timer.RemoveEventListener(0, OnBuildingTimerTick);
                PlayClockAnimation(false);
            }

            if (_building.Parameters.BuildingType == BuildingType.Building)
            {
                _progressStatus.Alias = _currentBuildableItem.BuildTimeLeft > 0 ? "in_progress" : "next_level";
            }
            else
            {
                _progressGlowItem.gameObject.SetActive(_currentBuildableItem.BuildTimeLeft > 0);
                _progressStatus.Alias = _currentBuildableItem.BuildTimeLeft > 0 ? "in_progress" : "upgrades";

                if (_currentBuildableItem.BuildTimeLeft > 0)
                {
                    // The glow covers the segment being built: segment k starts at k·(width +
                    // gap), so with width 70.5 and 2 parts built it sits at 153.
                    _progressGlowItem.anchoredPosition = new Vector2((_progressGlowItem.sizeDelta.x + PROGRESS_SEPARATOR_WIDTH) * _progressSlider.value, _progressGlowItem.anchoredPosition.y);
                }
            }
        }

        /// <summary>
        /// Chooses the button label, position and style. Yellow is for boosting a running build,
        /// with a free label while the tutorial is not complete. Blue leads to a blocking building.
        /// Green is for a complex part or building level priced in money.
        /// </summary>
        private void UpdateButton()
        {
            if (_currentBuildableItem.BuildTimeLeft > 0)
            {
                if (Game.TutorController.IsTutorialComplete)
                {
                    _buttonText.Alias = "finish_build_price";
                    _buttonText.rectTransform.anchoredPosition = _buttonTextWithResourcePosition;
                }
                else
                {
                    _buttonText.Alias = "free";
                    _buttonText.rectTransform.anchoredPosition = _buttonTextPosition;
                }

                _buttonStyleControl.UpdateStyle(_yellowBtnStyle);
            }
            else if (_nextComplexPart != null)
            {
                if (_requiredBuildingForUpgrades != null)
                {
                    SetBuildRestrictionsButton(_requiredBuildingForUpgrades, _buildingUpgradeParam.AllowedUpgrades.NecessaryBuildings);
                }
                else
                {
                    _buttonText.Alias = "upgrade_price";
                    _buttonText.Format(Utils.GetResourceIconNormal(ResourceType.Money), _complexPartNextUpgradeParam.Price.ToStringNumber());
                    _buttonText.rectTransform.anchoredPosition = _buttonTextWithResourcePosition;
                    UpdateButtonImage(false);
                    _buttonStyleControl.UpdateStyle(_greenBtnStyle);
                }
            }
            else
            {
                if (_requiredBuilding != null)
                {
                    SetBuildRestrictionsButton(_requiredBuilding, _buildingNextUpgradeParam.NecessaryBuildings);
                }
                else
                {
                    _buttonText.Alias = _buildingNextUpgradeParam.Price > 0 ? "build_price" : "build";

                    // A price adds the money icon and moves the label to the with-resource
                    // position; a level 0 building gets the zero-level label variants.
                    if (_buildingNextUpgradeParam.Price > 0)
                    {
                        _buttonText.Alias = _building.Level > 0 ? "build_price" : "build_for_zero_level_price";
                        _buttonText.Format(Utils.GetResourceIconNormal(ResourceType.Money), _buildingNextUpgradeParam.Price.ToStringNumber());
                        _buttonText.rectTransform.anchoredPosition = _buttonTextWithResourcePosition;
                        UpdateButtonImage(false);
                    }
                    else
                    {
                        _buttonText.Alias = _building.Level > 0 ? "build" : "build_for_zero_level";
                        _buttonText.rectTransform.anchoredPosition = _buttonTextPosition;
                    }

                    _buttonStyleControl.UpdateStyle(_greenBtnStyle);
                }
            }
        }

        /// <summary>
        /// A result of int.MinValue from the current level is treated as 0, so the difference shown
        /// in SetBuildingUpgradeInfo is the full next value.
        /// </summary>
        private int GetBuildingBonusValue(BuildingBonusType bonusType)
        {
            var val = _buildingUpgradeParam.GetBuildingBonusValue(bonusType);
            return val == int.MinValue ? 0 : val;
        }

        private void ShowRequiredBuildingInfo(Building b)
        {
            _statusInfoText.Alias = "build_restriction_text";
            _statusInfoText.Format(Localization.Get(b.Parameters.Name).String);
        }

        /// <summary>
        /// Styles the first embedded image in the button text, such as the triangle or resource
        /// icon. With true it gets a shadow copied from _buttonTextShadow and the palette price
        /// color; with false any shadow is disabled and the image is white. If the text has no
        /// embedded object, nothing changes.
        /// </summary>
        private void UpdateButtonImage(bool setShadow)
        {
            var data = _buttonText.GetObjectDataByIndex(0);
            if (data == null)
            {
                return;
            }

            var shadow = data.Images[0].GetComponent<Shadow>();

            if (setShadow)
            {
                if (shadow == null)
                {
                    shadow = data.Images[0].gameObject.AddComponent<Shadow>();
                }

                shadow.effectDistance = _buttonTextShadow.effectDistance;
                shadow.effectColor = _buttonTextShadow.effectColor;
                shadow.useGraphicAlpha = _buttonTextShadow.useGraphicAlpha;
                shadow.enabled = true;
            }
            else //Remove shadow
            {
                if (shadow != null)
                {
                    shadow.enabled = false;
                }
            }

            data.Images[0].color = setShadow ? ScriptableSingleton<GameColorPalette>.Instance.GetColor("White Text (Price)").Value : Color.white;
        }

        /// <summary>
        /// With several dependencies the label shows completed over total, for example 1 of 3. With
        /// one, it names the building and the level required of it, taken from its entry in the
        /// list.
        /// </summary>
        private void SetBuildRestrictionsButton(Building reqBuilding, List<IdLevelPair> necessaryBuildings)
        {
            //Show dependencies buildings completed
            if (necessaryBuildings.Count > 1)
            {
                _buttonText.Alias = "dependencies_completed";
                int compl = Game.State.BuildingsManager.GetCompletedRestrictionsCount(necessaryBuildings);
                _buttonText.Format(compl, necessaryBuildings.Count);
            }
            else
            {
                _buttonText.Alias = "build_restriction_action";
                _buttonText.Format(Localization.Get(reqBuilding.Parameters.Name).String,
                    necessaryBuildings.Find(b => b.Id == reqBuilding.Id).Level, Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconWhiteTriangle, string.Empty));
                UpdateButtonImage(true);
            }

            _buttonText.rectTransform.anchoredPosition = _buttonTextPosition;
            _buttonStyleControl.UpdateStyle(_blueBtnStyle);
        }

        /// <summary>
        /// Current medkits over the capacity cached in _totalMedKitCount. Below capacity the "/
        /// total" part is grey, for example 3 of 10; at or above capacity nothing is grey.
        /// </summary>
        private void OnMedKitChange(ExtentionBehaviour.CallEventArgs args = null)
        {
            var current = Game.State.GetResourceCount(ResourceType.Medkit);

            if (current < _totalMedKitCount)
            {
                _bonus1Value.text = $"{current.ToStringNumber()} <color=#969697>/ {_totalMedKitCount.ToStringNumber()}</color>";
            }
            else
            {
                _bonus1Value.text = $"{current.ToStringNumber()} / {_totalMedKitCount.ToStringNumber()}";
            }
        }

        private void OnMedKitTimerTick(ExtentionBehaviour.CallEventArgs args = null)
        {
            SetTime(_bonusTimeValue, Game.State.Team.MedkitsUpdateTimeLeft);
        }

        /// <summary>
        /// Each tick refreshes the remaining build time and reformats the button with the booster
        /// icon and the boost cost for the time left, so the price drops as the build runs.
        /// </summary>
        private void OnBuildingTimerTick(ExtentionBehaviour.CallEventArgs args = null)
        {
            SetTime(_buildingTimer, _currentBuildableItem.BuildTimeLeft);
            _buttonText.Format(Utils.GetResourceIconNormal(ResourceType.Boosters), Game.State.GetBuildingBoostCost(_currentBuildableItem.BuildTimeLeft).ToStringNumber());
        }

        /// <summary>
        /// Negative times are shown as 0, so an overrun timer does not display a negative value.
        /// </summary>
        private static void SetTime(SelravexUIText targetText, long time)
        {
            Utils.FormatTime(time > 0 ? time : 0, targetText);
        }

        #region timer
        /// <summary>
        /// Sets the clock animator's play flag; false is the default, so calls with no argument
        /// stop it.
        /// </summary>
        private void PlayClockAnimation(bool play = false)
        {
            _clockAnimator.SetBoolSafe(CLOCK_ANIMATOR_PLAY, play);
        }
        #endregion
    }
}
