// Unity stand-in: the base of the UI controls. It keeps whether the pointer is over it, down on it
// or has it selected, and from that its selection state, which it shows by tinting its target
// graphic. A control is interactable when it and every CanvasGroup above it are.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        [SerializeField] Color m_NormalColor;
        [SerializeField] Color m_HighlightedColor;
        [SerializeField] Color m_PressedColor;
        [SerializeField] Color m_SelectedColor;
        [SerializeField] Color m_DisabledColor;

        public Color normalColor { get { return m_NormalColor; } set { m_NormalColor = value; } }
        public Color highlightedColor { get { return m_HighlightedColor; } set { m_HighlightedColor = value; } }
        public Color pressedColor { get { return m_PressedColor; } set { m_PressedColor = value; } }
        public Color selectedColor { get { return m_SelectedColor; } set { m_SelectedColor = value; } }
        public Color disabledColor { get { return m_DisabledColor; } set { m_DisabledColor = value; } }

        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    m_NormalColor = new Color32(255, 255, 255, 255),
                    m_HighlightedColor = new Color32(245, 245, 245, 255),
                    m_PressedColor = new Color32(200, 200, 200, 255),
                    m_SelectedColor = new Color32(245, 245, 245, 255),
                    m_DisabledColor = new Color32(200, 200, 200, 128)
                };
            }
        }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler, IMoveHandler
    {
        public enum SelectionState
        {
            Normal = 0,
            Highlighted = 1,
            Pressed = 2,
            Selected = 3,
            Disabled = 4
        }

        [SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        [SerializeField] Graphic m_TargetGraphic;
        [SerializeField] bool m_Interactable = true;
        bool _pointerInside;
        bool _pointerDown;
        bool _hasSelection;

        public ColorBlock colors
        {
            get { return m_Colors; }
            set
            {
                m_Colors = value;
                DoStateTransition(currentSelectionState, false);
            }
        }

        public Graphic targetGraphic
        {
            get { return m_TargetGraphic; }
            set { m_TargetGraphic = value; }
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value) return;
                m_Interactable = value;
                if (!value && EventSystem.Active != null && EventSystem.Active.currentSelectedGameObject == gameObject) EventSystem.Active.SetSelectedGameObject(null);
                DoStateTransition(currentSelectionState, false);
            }
        }

        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            // Every CanvasGroup up the hierarchy is checked, while Unity stops at the first one
            // whose ignoreParentGroups is set.
            foreach (CanvasGroup group in GetComponentsInParent<CanvasGroup>())
                if (group.enabled && !group.interactable) return false;
            return true;
        }

        protected SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable()) return SelectionState.Disabled;
                if (_pointerDown) return SelectionState.Pressed;
                if (_hasSelection) return SelectionState.Selected;
                if (_pointerInside) return SelectionState.Highlighted;
                return SelectionState.Normal;
            }
        }

        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            if (m_TargetGraphic == null) return;
            Color tint;
            switch (state)
            {
                case SelectionState.Highlighted: tint = m_Colors.highlightedColor; break;
                case SelectionState.Pressed: tint = m_Colors.pressedColor; break;
                case SelectionState.Selected: tint = m_Colors.selectedColor; break;
                case SelectionState.Disabled: tint = m_Colors.disabledColor; break;
                default: tint = m_Colors.normalColor; break;
            }
            // Unity multiplies the tint by the colour block's colorMultiplier, fades over its
            // fadeDuration and can swap sprites or drive an animator instead. This stub only
            // tints, over a fixed 0.1 seconds.
            m_TargetGraphic.CrossFadeColor(tint, instant ? 0f : 0.1f, true, true);
        }

        void Evaluate()
        {
            if (IsActive()) DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (IsInteractable()) Select();
            _pointerDown = true;
            Evaluate();
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            _pointerDown = false;
            Evaluate();
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            _pointerInside = true;
            Evaluate();
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            _pointerInside = false;
            Evaluate();
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
            _hasSelection = true;
            Evaluate();
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
            _hasSelection = false;
            Evaluate();
        }

        /// <summary>No navigation between controls: a move event changes nothing.</summary>
        public virtual void OnMove(AxisEventData eventData)
        {
        }

        public virtual void Select()
        {
            // With no current EventSystem this line throws, while Unity's Select returns without
            // doing anything.
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            DoStateTransition(currentSelectionState, true);
        }

        protected override void OnDisable()
        {
            _pointerInside = _pointerDown = _hasSelection = false;
            // Unity's disable clears the state and tints the graphic plain white at once, while
            // this stub applies the colour of the resulting state.
            DoStateTransition(currentSelectionState, true);
            base.OnDisable();
        }
    }
}
