/*
 * Drives the main screen header: the team name, the top and pro skill figures, the manager level
 * and experience bar, the resource counters, the menu button, the banners and the main menu.
 * OnEnable fills every field at once, then subscribes to resource-change game events and to server
 * events, which OnDisable removes again. Resource events refresh the header one frame later
 * through a coroutine. UpdateBlocked can hold refreshes back until it is cleared. Opening and
 * closing the menu switches the banners and the bottom menu together through SetMainMenuOpened.
 */
using System.Collections;
using DG.Tweening;
using static ExtentionBehaviour;
using GameLogic;
using selrizo;
using Selravex.UI;
using Promo;
using UnityEngine;
using UnityEngine.UI;
using UIManager;

public class MainHUD : MonoBehaviour {
	[SerializeField]
	private Animator _menuButtonAnimator;

	[SerializeField]
	private MainMenu _mainMenu;

	[SerializeField]
	private SelravexUIText _teamNameText;

	[SerializeField]
	private SelravexUIText _managerLevelText;

	[SerializeField]
	private Slider _managerExpBar;

	[SerializeField]
	private SelravexUIText _top11Text;

	[SerializeField]
	private SelravexUIText _pro11Text;

	[SerializeField]
	private MainHUDResource _moneyRes;

	[SerializeField]
	private MainHUDResource _expRes;

	[SerializeField]
	private MainHUDResource _proPointsRes;

	[SerializeField]
	private MainHUDResource _boostersRes;

	[SerializeField]
	private MainHUDResource _medKitRes;

	[SerializeField]
	private PromoBanner _promoBanner;

	[SerializeField]
	private GameObject _betaTestBanner;

	[SerializeField]
	private GameObject _giftBanner;

	private const string BACK_BUTTON = "BackButton";

	private bool _updateBlocked;

	/// <summary>
	/// While the flag is true, UpdateData does nothing. Setting it back to false refreshes at once,
	/// so values that changed while it was blocked appear.
	/// </summary>
	public bool UpdateBlocked {
		get {
			return _updateBlocked;
		}
		set {
			_updateBlocked = value;
			if (!_updateBlocked) {
				UpdateData();
			}
		}
	}

	/// <summary>
	/// Subscribes only while the tutorial is still running, so finishing it fades the HUD items in.
	/// OnDestroy removes the handler either way.
	/// </summary>
	private void Awake() {
		if (!Game.TutorController.IsTutorialComplete) {
			Game.TutorController.OnTutorialComplete += OnTutorialComplete;
		}
	}

	private void OnDestroy() {
		Game.TutorController.OnTutorialComplete -= OnTutorialComplete;
	}

	private void OnEnable() {
		_teamNameText.text = Game.DetailedProfile.DisplayName;
		UpdateTopPro();
		// Counters are set instantly here, before UpdateData. Its own UpdateResources(false) call
		// then finds the shown values equal to the state and starts no tween.
		UpdateResources(true);
		UpdateData();
		// On the first application run every item is hidden instantly. Otherwise items fade in
		// only when no window is open.
		if (!PointCamera.ApplicationFirstRun) {
			if (!Game.WindowsManager.HasOpenedWindow()) {
				FadeInItems();
			}
		}
		else {
			HideItemsNow();
		}
		// All six resource events share one handler that defers the refresh by a frame. OnDisable
		// removes each of them separately.
		EventManager.AddEventListener(new InGameEvent[] { InGameEvent.XpCountChange, InGameEvent.MoneyCountChange, InGameEvent.BoostCountChange, InGameEvent.ManagerXpCountChange, InGameEvent.UnionPointsCountChange, InGameEvent.MedKitChange }, UpdateDataNextFrame);
		EventManager.AddEventListener(InGameEvent.TopProChange, UpdateTopPro);
		Game.ServerEventSystem.Add(ServerEvent.GenerateTeam, TeamGenerated, ServerConnection.ServerEventPriority.Default);
		Game.ServerEventSystem.Add(ServerEvent.PurchaseNickname, NicknameChanged, ServerConnection.ServerEventPriority.Default);
		Game.ServerEventSystem.Add(ServerEvent.UpdateCommonInfo, CommonInfoUpdated, ServerConnection.ServerEventPriority.Default);
	}

	private void OnDisable() {
		EventManager.RemoveEventListener(InGameEvent.XpCountChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.MoneyCountChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.BoostCountChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.ManagerXpCountChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.UnionPointsCountChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.MedKitChange, UpdateDataNextFrame);
		EventManager.RemoveEventListener(InGameEvent.TopProChange, UpdateTopPro);
		Game.ServerEventSystem.Remove(ServerEvent.GenerateTeam, TeamGenerated);
		Game.ServerEventSystem.Remove(ServerEvent.UpdateCommonInfo, CommonInfoUpdated);
		Game.ServerEventSystem.Remove(ServerEvent.PurchaseNickname, NicknameChanged);
	}

	/// <summary>
	/// With a window open, the button acts as back navigation. Otherwise it toggles the main menu.
	/// </summary>
	public void OnMainMenuClick() {
		if (Game.WindowsManager.HasOpenedWindow()) {
			Game.WindowsManager.Back();
		}
		else {
			SetMainMenuOpened(!_mainMenu.Opened);
		}
	}

	public void CloseMainMenu() {
		if (_mainMenu.Opened) {
			SetMainMenuOpened(false);
		}
	}

	public void OnTeamInfoClick() {
		Utils.ShowManagerProfile();
	}

	public void OnMoneyClick() {
		Utils.ShowShopWindow(ResourceType.Money);
	}

	public void OnExpClick() {
		Utils.ShowShopWindow(ResourceType.Xp);
	}

	public void OnProClick() {
		Utils.ShowShopWindow(ResourceType.ProPoints);
	}

	public void OnBoosterClick() {
		Utils.ShowShopWindow(ShopTabType.Boosters);
	}

	public void OnShopClick() {
		// Opens the shop on its packs tab only if no shop window is active, so repeated clicks do
		// not open a second shop.
		if (Game.WindowsManager.GetActiveWindow(PrefabNames.Shop) == null) {
			Game.WindowsManager.OpenWindow(PrefabNames.Shop, ShopTabType.Packs);
		}
	}

	public void FadeOutItems() {
		_promoBanner.Hide(false);
		_betaTestBanner.SetActive(false);
		_giftBanner.SetActive(false);
		_menuButtonAnimator.SetBool("BackButton", true);
		_mainMenu.Opened = false;
	}

	public void HideItemsNow() {
		_promoBanner.Hide(true);
		_betaTestBanner.SetActive(false);
		_giftBanner.SetActive(false);
		_menuButtonAnimator.SetBoolSafe("BackButton", true);
		_mainMenu.HideInstantly();
	}

	/// <summary>
	/// While the main menu is open, the banners stay hidden and the back-button state stays on. The
	/// promo banner refreshes in both cases.
	/// </summary>
	public void FadeInItems() {
		if (!_mainMenu.Opened) {
			_betaTestBanner.SetActive(true);
			_giftBanner.SetActive(true);
			_menuButtonAnimator.SetBool("BackButton", false);
		}
		_promoBanner.UpdateBanner();
	}

	/// <summary>
	/// UpdateMedkits skips an inactive medkit object, so enabling it is followed by an instant
	/// refresh.
	/// </summary>
	public void EnableMedkits(bool enable) {
		_medKitRes.gameObject.SetActive(enable);
		UpdateMedkits(true);
	}

	private void NicknameChanged(object obj) {
		_teamNameText.text = Game.DetailedProfile.DisplayName;
	}

	private void TeamGenerated(object obj) {
		_teamNameText.text = Game.DetailedProfile.DisplayName;
		UpdateTopPro();
	}

	private void CommonInfoUpdated(object obj) {
		_teamNameText.text = Game.DetailedProfile.DisplayName;
	}

	private void UpdateTopPro(CallEventArgs args = null) {
		_top11Text.text = Game.State.Team.Skill.ToString();
		_pro11Text.text = Game.State.Team.BonusSkill.ToString();
	}

	/// <summary>
	/// Each event starts its own coroutine, so several events in one frame each run a refresh on
	/// the next frame.
	/// </summary>
	private void UpdateDataNextFrame(CallEventArgs args) {
		StartCoroutine(UpdateDataCoroutine());
	}

	private IEnumerator UpdateDataCoroutine() {
		yield return null;
		UpdateData();
	}

	private void UpdateData() {
		if (!_updateBlocked) {
			_managerLevelText.text = Game.ClubInfo.ManagerLevel.ToString();
			ManagerProgress.ManagerProgressLevel currentManagerLevelParm = Game.Parameters.ManagerProgress.GetCurrentManagerLevelParm();
			// A missing level parameter, or an Experience of int.MaxValue, sets the bar to zero
			// and leaves its maximum unchanged. Otherwise, with a maximum of 1000 and 350 manager
			// experience, the slider sits at 350.
			if (currentManagerLevelParm != null && currentManagerLevelParm.Experience != int.MaxValue) {
				_managerExpBar.maxValue = currentManagerLevelParm.Experience;
				_managerExpBar.value = Game.ClubInfo.ManagerXp;
			}
			else {
				_managerExpBar.value = 0f;
			}
			UpdateResources(false);
		}
	}

	private void UpdateResources(bool instantly) {
		_moneyRes.UpdateValue(instantly);
		_expRes.UpdateValue(instantly);
		_proPointsRes.UpdateValue(instantly);
		_boostersRes.UpdateValue(instantly);
		UpdateMedkits(instantly);
	}

	private void UpdateMedkits(bool instantly) {
		if (_medKitRes.gameObject.activeSelf) {
			_medKitRes.UpdateValue(instantly);
		}
	}

	private void OnTutorialComplete() {
		if (!Game.WindowsManager.HasOpenedWindow()) {
			FadeInItems();
		}
	}

	/// <summary>
	/// Keeps the animator's back-button state, the menu flag, both banners and the bottom menu in
	/// step. Opening hides the banners and the bottom menu, and closing shows them.
	/// </summary>
	private void SetMainMenuOpened(bool open) {
		_menuButtonAnimator.SetBool("BackButton", open);
		_mainMenu.Opened = open;
		_betaTestBanner.SetActive(!open);
		_giftBanner.SetActive(!open);
		if (open) {
			Game.WindowsManager.BottomMenu.HideWithAnimation();
		}
		else {
            Game.WindowsManager.BottomMenu.ShowWithAnimation();
		}
	}
}
