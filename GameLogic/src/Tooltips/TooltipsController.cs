/*
 * Registers itself as the global tooltip controller in Awake and keeps a list of visible tooltips,
 * capped at maxTooltipsCount. When the list is full, the oldest tooltip goes back to the pool.
 * Each new tooltip speeds up the existing ones by _speedCoef so they finish sooner.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Tooltips
{
    public class TooltipsController : MonoBehaviour
    {
        [SerializeField]
        private float _speedCoef = 1.5f;

        [SerializeField]
        private int maxTooltipsCount = 6;

        private List<InfoTooltip> _tooltips = new List<InfoTooltip>();

        private void Awake()
        {
            Game.TooltipsController = this;
        }

        public void ShowTooltip(string alias, params object[] replacement)
        {
            // With the default cap of 6 and six tooltips shown, a seventh request first pushes
            // _tooltips[0] back to the pool, so at most six remain.
            if (_tooltips.Count >= maxTooltipsCount)
            {
                Game.GOPool.Push(_tooltips[0]);
                _tooltips.Remove(_tooltips[0]);
            }

            // Only the existing tooltips are sped up; the new one is added afterwards and starts
            // at its own speed.
            _tooltips.ForEach(item => item.Speed = _speedCoef);
            var tooltip = Game.GOPool.PopOrCreate<InfoTooltip>(PrefabNames.InfoTooltip, transform);
            tooltip.SetText(alias, replacement);
            _tooltips.Add(tooltip);
        }

        public void OnTooltipRemove(InfoTooltip tooltip)
        {
            _tooltips.Remove(tooltip);
        }
    }
}
