/*
 * Keeps a per-player "new" flag in PlayerPrefs, saving after each change; the flag counts as set
 * whenever the player's key exists.
 */
using GameLogic;

using UnityEngine;

public class NewPlayerIndicatorController
{
	public static void SetNewPlayerIndicatorState(Player pla, bool clear = false)
	{
		if (!clear)
		{
			PlayerPrefs.SetInt(FormKey(pla), 1);
		}
		else
		{
			PlayerPrefs.DeleteKey(FormKey(pla));
		}

		PlayerPrefs.Save();
	}

	public static bool GetNewPlayerIndicatorState(GameLogic.Player pla)
	{
		return PlayerPrefs.HasKey(FormKey(pla));
	}

	private static string FormKey(GameLogic.Player pla)
	{
		// Joins the prefix, id and English first and last names without separators.
		return NEWPLAYERKEY + pla.PlayerId + pla.FirstNameEng + pla.LastNameEng;
	}

	const string NEWPLAYERKEY = "new_player_";
}
