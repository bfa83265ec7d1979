/*
 * Binds the builder's tactics panel to a Formation's Strategy. Init copies the stored general
 * tactic, play style, pass style and pressing flag into the slider and toggles. The control
 * callbacks write changes back and raise OnBuilderTacticsChange. The general tactic is handled in
 * two steps: the slider callback only caches the integer value and recolours the labels, and the
 * pointer-up handler commits it to the strategy. Randomize picks random values and pushes them
 * through the same controls. Init must run before any callback, since they all dereference
 * _formation.
 */
using GameLogic;
using static Game;
using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Library11x11;

namespace Builder
{
    public class BuilderTactics : MonoBehaviour
    {
        #region Unity inspector params

        [SerializeField] private SelravexUIText _generalTacticText;

        [SerializeField] private SelravexUIText _generalTacticValueText;

        [SerializeField] private SelravexUIText _defenseText;
        
        [SerializeField] private SelravexUIText _attackText;
        
        [SerializeField] private UIColorStyle _defenceColorStyle;
        
        [SerializeField] private UIColorStyle _attackColorStyle;
        
        [SerializeField] private Slider _generalTacticSlider;

        [SerializeField] private List<GameStyleTacticToggle> _gameStyleToggles;
        
        [SerializeField] private List<PassTacticToggle> _passTacticToggles;

        [SerializeField] private Toggle _pressingToggle;

        #endregion

        /// <summary>
        /// Set in Init from the "Min" style entry, this is one end of the blend applied to
        /// _defenseText and _attackText.
        /// </summary>
        private Color _minColor;

        private Color _maxColor;
        
        /// <summary>
        /// Cached slider value, truncated to int, which reaches the strategy only on pointer up or
        /// in Randomize.
        /// </summary>
        private int _generalTacticValue;

        public Action OnBuilderTacticsChange;

        private Formation _formation;
        
        public BuilderTabType TabType => BuilderTabType.Tactics;

        public void Init(Formation formation)
        {
            _formation = formation;
            _minColor = _defenceColorStyle.colorStyle.GetStyleHolder("Min").color;
            _maxColor = _defenceColorStyle.colorStyle.GetStyleHolder("Max").color;
            _generalTacticValue = _formation.Strategy.GeneralTactic;
            _generalTacticSlider.value = _generalTacticValue;

            // Only the first toggle whose style matches the stored int is switched on, and a
            // stored value with no matching toggle leaves every toggle as it was.
            foreach (var value in _gameStyleToggles)
            {
                if ((int) value.GameStyle == _formation.Strategy.PlayStyle)
                {
                    value.Toggle.isOn = true;
                    break;
                }
            }
            
            foreach (var value in _passTacticToggles)
            {
                if ((int) value.PassStyle == _formation.Strategy.PassStyle)
                {
                    value.Toggle.isOn = true;
                    break;
                }
            }

            _pressingToggle.isOn = _formation.Strategy.Pressing;
        }
        
        public void OnGeneralTacticChange(float value)
        {
            Debug.LogFormat("public void OnGeneralTacticChange({0})", value);
            // The cast truncates, so 42.7 caches as 42 while the label below still shows "42.7%".
            _generalTacticValue = (int)value;
            _generalTacticValueText.text = value.ToString() + "%";
            _generalTacticText.Alias = Utils.GetGeneralTacticAlias(value);
            // At value 0 the defence label takes _maxColor and the attack label _minColor, and at
            // 100 they swap. At 25 the defence colour sits a quarter of the way from max toward
            // min.
            _defenseText.color = Color.Lerp(_maxColor, _minColor, value/100);
            _attackText.color = Color.Lerp(_minColor, _maxColor, value/100);

            OnBuilderTacticsChange.InvokeSafe();
        }
        
        public void OnSelectPassStyle(PassStyle value)
        {
            _formation.Strategy.PassStyle = (int) value;
            OnBuilderTacticsChange.InvokeSafe();
        }
        
        public void OnSelectGameStyle(GameStyle value)
        {
            _formation.Strategy.PlayStyle = (int) value;
            OnBuilderTacticsChange.InvokeSafe();
        }
        
        public void OnPressingChange(bool value)
        {
            _formation.Strategy.Pressing = value;
            OnBuilderTacticsChange.InvokeSafe();
        }
        
        #region Event Trigger

        public void OnGeneralTacticPointerUp(BaseEventData dt)
        {
            // While the tutorial is unfinished, releasing the slider at or above the tutorial
            // threshold notifies the tutor controller, and the value is committed either way.
            if (!TutorController.IsTutorialComplete)
            {
                if (_generalTacticValue >= Tutorial.TutorialController.GENERAL_TACTIC_VALUE)
                {
                    TutorController.OnGeneralTacticOverloadSetup();
                }
            }
            _formation.Strategy.GeneralTactic = _generalTacticValue;
            OnBuilderTacticsChange.InvokeSafe();
        }
        
        #endregion

        /// <summary>
        /// Drives the controls, whose change callbacks push the new styles and pressing into the
        /// formation; the general tactic, which the slider's callback only caches, is written here.
        /// </summary>
        public void Randomize()
        {
            // The int overload excludes the upper bound, so the tactic lands between 25 and 74.
            _generalTacticSlider.value = UnityEngine.Random.Range(25, 75);
            _formation.Strategy.GeneralTactic = (int) _generalTacticSlider.value;
            OnBuilderTacticsChange.InvokeSafe();

            GameStyle playGameStyle = default(GameStyle);
            PassStyle passPassStyle = default(PassStyle);

            // Picks uniformly among the declared enum values, so a value with no toggle in the
            // list switches nothing on below.
            Array values = Enum.GetValues(typeof(GameStyle));
            int index = UnityEngine.Random.Range(0, values.Length);
            playGameStyle = (GameStyle)values.GetValue(index);
            
            values = Enum.GetValues(typeof(PassStyle));
            index = UnityEngine.Random.Range(0, values.Length);
            passPassStyle = (PassStyle)values.GetValue(index);

            foreach (GameStyleTacticToggle gameStyleTacticToggle in _gameStyleToggles)
            {
                if (gameStyleTacticToggle.GameStyle == playGameStyle)
                {
                    gameStyleTacticToggle.Toggle.isOn = true;
                    break;
                }
            }
            
            foreach (PassTacticToggle passTacticToggle in _passTacticToggles)
            {
                if (passTacticToggle.PassStyle == passPassStyle)
                {
                    passTacticToggle.Toggle.isOn = true;
                    break;
                }
            }

            // Range(0, 2) yields 0 or 1, giving pressing an even chance.
            _pressingToggle.isOn = UnityEngine.Random.Range(0, 2) == 1;
        }
    }
}
