/*
 * Pooled tooltip and a click trigger for it. InfoTooltip fills its label from an alias, plays its
 * animator and, in OnAnimationEnd, unregisters itself from the controller and returns to the pool.
 * The controller uses Speed to make older tooltips play faster. TooltipCreator shows a tooltip
 * with its inspector-set alias whenever it is clicked.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Tooltips
{
    public class InfoTooltip : MonoBehaviour, IPoolObject<PrefabNames>
    {
        public float Speed
        {
            set
            {
                _animator.speed = value;
            }
        }

        public GameObject GObject => gameObject;

        public PrefabNames Group => PrefabNames.InfoTooltip;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private SelravexUIText _label;

        public void BeforePush()
        {
        }

        public void Create()
        {
            // Starts the animator at normal speed, the value 1.
            _animator.speed = 1f;
        }

        public void FailedPush()
        {
            Debug.Log("InfoTooltip FailedPush");
        }

        public void SetText(string alias, params object[] replacement)
        {
            _label.Alias = alias;

            // Format runs only when replacement values are passed; otherwise the alias text is
            // shown as it is.
            if (replacement.Length > 0)
            {
                _label.Format(replacement);
            }
        }

        private void OnAnimationEnd()
        {
            Game.TooltipsController.OnTooltipRemove(this);
            Game.GOPool.Push(this);
        }
    }

	public class TooltipCreator : MonoBehaviour, IPointerClickHandler
	{
		public string Alias;

		public void OnPointerClick(PointerEventData eventData)
		{
			Game.TooltipsController.ShowTooltip(Alias);
		}
	}
}
