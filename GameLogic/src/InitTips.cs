/*
 * Sets the attached text component to show one localization alias, picked at random in Awake from
 * those whose name contains "preloader_text_".
 */
using System.Collections.Generic;
using Selravex.UI;
using UnityEngine;

[RequireComponent(typeof(SelravexUIText))]
public class InitTips : MonoBehaviour {
	private SelravexUIText _tipsText;

	private void Awake() {
		_tipsText = GetComponent<SelravexUIText>();
		_tipsText.Type = SelravexUIText.Types.Alias;
		_tipsText.Alias = GetHintText();
	}

	private static string GetHintText() {
		string text = string.Empty;
		IList<string> allAliasesContainPhrase = Localization.GetAllAliasesContainPhrase("preloader_text_");
		if (allAliasesContainPhrase.Count > 0) {
			// The integer Random.Range leaves out its upper bound, so with 5 aliases the index is
			// 0 to 4. With no aliases, the alias stays empty.
			text = allAliasesContainPhrase[Random.Range(0, allAliasesContainPhrase.Count)];
		}
		else {
			Debug.LogError("No loading hints found in current localization file.");
		}
		return text;
	}
}
