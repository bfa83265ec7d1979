using System.Collections.Generic;

/// <summary>
/// The quests' progress as the quest rows last showed it, so a row can animate from there to the
/// new progress.
/// </summary>
public class QuestsData
{
	#region Fields
	public List<QuestData> Data = new List<QuestData>();
	#endregion
}
