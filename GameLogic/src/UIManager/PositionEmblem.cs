/*
 * One selectable playing-position badge. Init sets the lock, the hint, and whether this badge is
 * the player's primary position. A click raises OnChosen with this emblem, and Choosen reads or
 * sets the chosen mark.
 */
using System;
using Library11x11;
using Tooltips;
using UnityEngine;


namespace UIManager
{
    public class PositionEmblem : MonoBehaviour
    {
        public Positions Position;

        [SerializeField] private GameObject _choosen;

        [SerializeField] private SelravexUIButton _button;

        [SerializeField] private GameObject _nameGO;

        [SerializeField] private GameObject _checkGO;

        [SerializeField] private GameObject _lockGO;

        [SerializeField] private TextHintCreator _hintCreator;

        public event Action<PositionEmblem> OnChosen;

        public bool Choosen
        {
            get { return _choosen.activeSelf; }
            set { _choosen.SetActive(value); }
        }

        public void OnClick()
        {
            RaiseOnChosen();
        }

        public void Init(bool enabled, Positions primaryPos, string hintBuildingName, int hintBuildingLevel)
        {
            _lockGO.SetActive(!enabled);
            _hintCreator.HintEnabled = !enabled;
            // The hint is filled only for a locked emblem: the localized "hint_" text for this
            // position, then the building name and level.
            if (_hintCreator.HintEnabled)
                _hintCreator.Data.Replacement = new object[]
                {
                    Localization.Get("hint_" + Position).String,
                    hintBuildingName,
                    hintBuildingLevel
                };
            // The primary position shows a check instead of the name, and its button is disabled.
            _nameGO.SetActive(primaryPos != Position);
            _checkGO.SetActive(primaryPos == Position);
            _button.enabled = primaryPos != Position;
        }


        private void RaiseOnChosen()
        {
            if (OnChosen != null) OnChosen(this);
        }
    }
}
