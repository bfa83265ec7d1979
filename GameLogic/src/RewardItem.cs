/*
 * Shows one reward as the big icon for its resource type plus the amount formatted by
 * ToStringNumber.
 */
using GameLogic;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class RewardItem : MonoBehaviour
{
	#region Inspector
	[SerializeField] private SelravexUIImage _icon;
	[SerializeField] private SelravexUIText _value;
	#endregion

	#region Methods
	public void Init(ResourceType resType, long value)
	{
		_icon.sprite = Utils.GetResourceIconBig(resType);
		_value.text = value.ToStringNumber();
	}
	#endregion
}
