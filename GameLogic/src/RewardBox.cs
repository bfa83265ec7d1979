/*
 * Fills a fixed set of RewardItem slots with the positive reward amounts, in order, and hides the
 * unused slots. There are two sources: a Reward, whose per-resource deltas are checked in a fixed
 * resource order, or a list of tournament resource parameters, where only resource-type entries
 * count.
 */
using System.Collections.Generic;
using GameLogic;
using selrizo;
using UnityEngine;

public class RewardBox : MonoBehaviour
{
	#region Inspector
	[SerializeField] private RewardItem[] _rewardItems;
	#endregion

	#region Methods
	public void Init(Reward reward)
	{
		// Counts the filled slots and is advanced by CheckReward through ref.
		var index = 0;
		CheckReward(GetDelta(reward.Boosters), ResourceType.Boosters, ref index);
		CheckReward(GetDelta(reward.ManagerXp), ResourceType.ManagerXp, ref index);
		CheckReward(GetDelta(reward.Money), ResourceType.Money, ref index);
		CheckReward(GetDelta(reward.ProPoints), ResourceType.ProPoints, ref index);
		CheckReward(GetDelta(reward.Xp), ResourceType.Xp, ref index);
		CheckReward(GetDelta(reward.VipPoints), ResourceType.VipPoints, ref index);
		CheckReward(GetDelta(reward.UniqueContracts), ResourceType.UniqueContract, ref index);
		CheckReward(GetDelta(reward.RareContracts), ResourceType.RareContract, ref index);
		CheckReward(GetDelta(reward.LegendaryContracts), ResourceType.LegendaryContract, ref index);
		CheckReward(GetDelta(reward.SuperiorContracts), ResourceType.SuperiorContract, ref index);
		// For example, with 3 positive amounts and 5 slots, slots 3 and 4 are hidden.
		DisableItems(index);
	}
	
	public void Init(List<PvPTournamentResourcesParameter> reward)
	{
		var index = 0;
		foreach (var pvpReward in reward)
		{
			// Entries that are not resource types are skipped and use no slot.
			if (pvpReward.IsResourceType)
			{
				CheckReward(pvpReward.Amount, pvpReward.ResourceType, ref index);
			}
		}
		
		DisableItems(index);
	}

	private void DisableItems(int idx)
	{
		for (var i = idx; i < _rewardItems.Length; i++)
		{
			_rewardItems[i].gameObject.SetActive(false);
		}
	}

	private long GetDelta(Int64ValueAndDelta reward)
	{
		// A missing value counts as 0, so CheckReward skips it.
		return reward != null ? reward.Delta : 0;
	}

	private void CheckReward(long reward, ResourceType resType, ref int index)
	{
		// Zero or negative amounts are skipped without using a slot.
		if (reward > 0)
		{
			if (index < _rewardItems.Length)
			{
				_rewardItems[index].Init(resType, reward);
				_rewardItems[index].gameObject.SetActive(true);

				index++;
			}
			else
			{
				// When there are more positive amounts than slots, the extra ones are logged and
				// not shown.
				Debug.LogErrorFormat("CheckReward ERROR - index {0} is higher than max index for reward items {1}", index, _rewardItems.Length - 1);
			}
		}
	}
	#endregion
}
