using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Tutorial
{
    /// <summary>
    /// An object that a tutorial state points at, found by its tag. A click on it raises OnClick,
    /// which completes the state; its material can show it through the dimmed overlay.
    /// </summary>
    public abstract class TutorialElement : MonoBehaviour, ITutorialElement, IPointerClickHandler
    {
        /// <summary>
        /// Layer the element goes back to when the tutorial lets it go.
        /// </summary>
        [SerializeField]
        protected string _baseLayerName = "UI";

        public event Action OnClick;

        public GameObject GameObject
        {
            get { return gameObject; }
        }

        public abstract Vector2 PositionInCanvas { get; }

        protected virtual void Start()
        {
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (OnClick != null)
            {
                OnClick();
            }
        }

        public abstract void SetHoleMaterial();

        public abstract void SetDefaultMaterial();
    }
}
