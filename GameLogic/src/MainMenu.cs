/*
 * Runs the main menu panel, whose open state lives in the animator's Opened bool. Each button
 * first goes through the HUD's main-menu click, which closes the menu or goes back, and then runs
 * the action picked by the button object's name. Between OnAnimationStart and OnAnimationEnd, all
 * buttons are non-interactable.
 */
using System;
using GameLogic;
using Selravex;
using Selravex.Localizator;
using Selravex.UI;
using UIManager;
using UnityEngine;

public class MainMenu : MonoBehaviour {
	[SerializeField]
	private Animator _animator;

	[SerializeField]
	private SelravexUIButton[] _buttons;

	private const string OPENED = "Opened";

	private const string INSTANTLY = "Instantly";

	public bool Opened {
		get {
			return _animator.GetBool("Opened");
		}
		set {
			_animator.SetBool("Opened", value);
		}
	}

	public void HideInstantly() {
		// Fires the Instantly trigger and clears Opened only when the menu is open. A closed menu
		// needs nothing.
		if (_animator.GetBool("Opened")) {
			_animator.SetTrigger("Instantly");
			Opened = false;
		}
	}

	public void OnButtonClick(GameObject buttonObj) {
		Game.WindowsManager.HUD.OnMainMenuClick();
		// Matching is on the GameObject name, so renaming a button in the scene sends it to the
		// default branch, which only logs.
		switch (buttonObj.name) {
		case "MenuProfile":
			Utils.ShowManagerProfile();
			break;
		case "MenuSettings":
			Game.WindowsManager.OpenWindow(PrefabNames.SettingsWindow);
			break;
		case "MenuSupport":
			HelpshiftHandler.ShowFAQ();
			break;
		case "MenuWiki":
			SelravexUtils.OpenURL(Game.InternalSettings.Paths.Wiki);
			break;
		case "MenuRating":
			Game.WindowsManager.OpenWindow(PrefabNames.Top100Window);
			break;
		default:
			Debug.Log($"Action for button '{buttonObj.name}' is undefined");
			break;
		}
	}

	private void OnAnimationEnd() {
		SwitchButtonsState(true);
	}

	private void OnAnimationStart() {
		SwitchButtonsState(false);
	}

	private void SwitchButtonsState(bool enable) {
		_buttons.ForEach(delegate (SelravexUIButton button) {
			button.interactable = enable;
		});
	}
}
