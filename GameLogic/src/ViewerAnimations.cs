/*
 * ScriptableObject asset holding a serialized list that maps each frame-event type to a duration
 * in seconds, read through GetTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Library11x11;

[CreateAssetMenu(menuName = "ViewerAnimations")]
public class ViewerAnimations : ScriptableObject {
	[SerializeField]
	private List<ViewerAnimation> _dataList = new List<ViewerAnimation>();

	/// <summary>
	/// Returns Seconds of the first matching entry, so later duplicates are ignored; a type with no
	/// entry gives 0.
	/// </summary>
	public float GetTime(GameFrameEventType type) {
		ViewerAnimation data = _dataList.Find((d) => d.Type == type);
		if (data != null) {
			return data.Seconds;
		}
		return 0f;
	}

	[Serializable]
	public class ViewerAnimation {
		public GameFrameEventType Type;
		public float Seconds;
	}
}
