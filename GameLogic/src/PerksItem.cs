/*
 * Fills a row of perk slots from a player's perks. The visible count is the larger of the player's
 * max and current perk counts, and slots beyond it are locked.
 */
using GameLogic;

using UnityEngine;

public class PerksItem : MonoBehaviour
{
	[SerializeField] private PerkItem[] _perkItems;

	public bool UpdatePerks(Player player, bool disableForUnavailablePerks = false)
	{
		var visiblePerksCount = Mathf.Max(player.MaxPerksCount, player.PerksCount);

		gameObject.SetActive(!disableForUnavailablePerks || visiblePerksCount > 0);
		if (!disableForUnavailablePerks || visiblePerksCount > 0)
		{
			for (var i = 0; i < _perkItems.Length; ++i)
			{
				_perkItems[i].Perk = i < player.Perks.Count ? player.Perks[i] : Utils.PERK_NONE;
				// For example, a visible count of 2 with 4 slots leaves slots 0-1 shown and locks
				// slots 2-3.
				_perkItems[i].SetLocked(i, i > visiblePerksCount - 1);
			}
		}

		return visiblePerksCount > 0;
	}
}
