/*
 * Snapshot of one quest's progress and completion, cached to seed a task row.
 */
using GameLogic;
using UnityEngine;
using Newtonsoft.Json;

public class QuestData
{
	#region Fields
	public int QuestId;
	public long Progress;
	public bool Completed;
	#endregion
}
