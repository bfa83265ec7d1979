// Unity stand-in: the event system. Nothing is drawn, so a raycast hits nothing; input events reach
// components only when a caller sends them (ExecuteEvents, or the handler methods themselves).
// Where no scene holds an EventSystem, current makes one, kept across scene loads.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> _systems = new List<EventSystem>();

        public static EventSystem current
        {
            get
            {
                if (Active != null) return Active;
                var go = new GameObject("EventSystem");
                DontDestroyOnLoad(go);
                return go.AddComponent<EventSystem>();
            }
        }

        /// <summary>The enabled event system, or null where there is none.</summary>
        internal static EventSystem Active
        {
            get
            {
                _systems.RemoveAll(s => s == null);
                return _systems.Count == 0 ? null : _systems[_systems.Count - 1];
            }
        }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            if (currentSelectedGameObject == selected) return;
            var data = new BaseEventData(this);
            GameObject previous = currentSelectedGameObject;
            currentSelectedGameObject = selected;
            ExecuteEvents.Execute<IDeselectHandler>(previous, data, (h, e) => h.OnDeselect(e));
            ExecuteEvents.Execute<ISelectHandler>(selected, data, (h, e) => h.OnSelect(e));
        }

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            _systems.Add(this);
        }

        protected override void OnDisable()
        {
            _systems.Remove(this);
            base.OnDisable();
        }
    }
}
