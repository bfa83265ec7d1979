/*
 * Manages UI windows for the active scene through four collections: a pool of window instances,
 * the windows open now in opening order, a navigation stack for the active scene, and saved stacks
 * keyed by scene name. Every open goes through the private OpenWindow. It reuses an inactive
 * pooled instance or loads the prefab under the root panel, closes the windows the new one
 * displaces, pushes a stack entry unless the window ignores the stack, and subscribes
 * WindowOnClose. WindowOnClose drives back navigation. It reopens the top stack entry when that
 * entry is not shown, or restores the home state once the stack is empty. SetCanvasHolder must run
 * for each scene before windows open, because it supplies the root panel, HUD and bottom menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using GameLogic;

namespace UIManager
{
	public partial class WindowsManager
	{
		public MainHUD HUD;
		public MainBottomMenu BottomMenu;
		private const string PERSISTENT_POPUP_TAG = "PersistentPopup";
		/// <summary>
		/// Set only while the private OpenWindow runs, so HasOpenedWindow reports true during the
		/// opening itself.
		/// </summary>
		private bool _windowStartOpening;
		/// <summary>
		/// When no HUD is bound, this reads as false and setting it does nothing. ShowBottomMenu
		/// behaves the same way.
		/// </summary>
		public bool ShowHud
		{
			get { return HUD != null && HUD.gameObject.activeSelf; }
			set { if (HUD != null) HUD.gameObject.SetActive(value); }
		}

		public bool ShowBottomMenu
		{
			get { return BottomMenu != null && BottomMenu.gameObject.activeSelf; }
			set { if (BottomMenu != null) BottomMenu.gameObject.SetActive(value); }
		}

		private Transform _rootPanelTransform;
		private CameraShifter _cameraShifter;
		/// <summary>
		/// Pool of instances kept for reuse, whether they are open or not. An entry leaves it only
		/// through DestroyOnClose or a clear.
		/// </summary>
		private List<Window> _windows = new List<Window>();
		/// <summary>
		/// Windows open now, oldest first. WindowOnClose removes each entry when its window closes.
		/// </summary>
		private List<Window> _windowsOpened = new List<Window>();
		/// <summary>
		/// Navigation stack of the active scene. Its top is reopened when the window above it
		/// closes with stack removal.
		/// </summary>
		private List<WindowStackItem> _windowsStack = new List<WindowStackItem>();
		/// <summary>
		/// Stacks kept per scene name while that scene is not active. They are filled by
		/// OnSceneClose or AddToStack and restored by SetCanvasHolder.
		/// </summary>
		private Dictionary<string, List<WindowStackItem>> _stacks = new Dictionary<string, List<WindowStackItem>>();
		private CanvasHolder _canvasHolder;
		public CanvasHolder CanvasHolder { get { return _canvasHolder; } }

		public Window OpenWindow(PrefabNames name, params object[] args)
		{
			return OpenWindow<Window>(name, args);
		}

		public Window OpenWindow(PrefabNames name)
		{
			return OpenWindow<Window>(name);
		}

		public T OpenWindow<T>(PrefabNames name) where T : Window
		{
			return OpenWindow<T>(name, null);
		}
		
		public T OpenWindow<T, V>(PrefabNames name) where T : V where V : Window
		{
			return OpenWindow<T, V>(name, null);
		}
		
		public T OpenWindow<T, V>(PrefabNames name, params object[] args) where T : V where V : Window
		{
			// Looks only at inactive pooled instances with this name. When there are none, it
			// opens the window normally and then runs the component setup on the new object.
			var existingWindows = _windows.FindAll(item => !item.IsActive && item.prefabName == name);
			
			if (existingWindows.Count == 0)
			{
				var window = OpenWindow<T>(name, args);
				Utils.SetupComponentsAcitivity<T, V>(window.gameObject);
				
				return window;
			}

			var activity = Utils.SetupComponentsAcitivity<T, V>(existingWindows[0].gameObject);
			// If the setup returns a component that is not one of the pooled instances, that
			// component joins the pool under this name, so the type-T lookup in the private
			// OpenWindow can find it.
			if (existingWindows.IndexOf(activity) == -1)
			{
				activity.prefabName = name;
				_windows.Add(activity);
			}
			
			return OpenWindow<T>(name, args);
		}

		public T OpenWindow<T>(PrefabNames name, params object[] args) where T : Window
		{
			return OpenWindow<T>(name, false, null, args);
		}

		public void CloseWindow(PrefabNames name, bool removeFromStack = true)
		{
			// FindLast picks the most recently opened window with that name when more than one is
			// open.
			var window = _windowsOpened.FindLast(item => item.prefabName == name);
			if (window != null)
			{
				window.Close(removeFromStack);
				return;
			}
			
			Debug.LogWarning("Window not open: " + name);
		}

		public Window GetActiveWindow(PrefabNames name)
		{
			return GetActiveWindow<Window>(name);
		}

		public T GetActiveWindow<T>(PrefabNames name) where T : Window
		{
			// The as cast yields null when the active window with this name is not a T.
			var window = _windows.Find(item => item.IsActive && item.prefabName == name) as T;

			return window;
		}

		public BasePopupWindow GetCurrentPopup()
		{
			return _windowsOpened.FindLast(item => item is BasePopupWindow) as BasePopupWindow;
		}

		/// <summary>
		/// The stack is cleared before anything closes. As a result every window closes with
		/// removeFromStack false, and WindowOnClose reopens no earlier entry while everything shuts
		/// down.
		/// </summary>
		public void CloseWindows(bool selectHome = true)
		{
			ClearWindowStack();
			CloseWindowsSimple();
			SetupForNoWindows(selectHome);
		}

		public void AddStack(List<WindowStackItem> stack, bool removePrevious = false)
		{
			if (removePrevious) ClearWindowStack();

			if (stack.Count > 0)
			{
				// When the live stack starts empty, the bottom menu is reset to full state and its
				// toggle is set from the first item.
				if (_windowsStack.Count == 0)
				{
					BottomMenuFullState = true;
					BottomMenuSetToggle(stack[0].Name, true);
				}
				// Only the last full-screen item and the items after it are actually opened.
				// Earlier items are stored as entries without an instance and are opened later by
				// WindowOnClose. Example: [A full, B full, C popup] gives lastFull 1, so A is
				// stored while B and C are opened and pushed.
				var lastFull = stack.FindLastIndex(item => item.FullScreen);
				if (lastFull < 0) lastFull = 0;
				for (int i = 0, iCount = stack.Count; i < iCount; i++)
				{
					if (i < lastFull)
					{
						_windowsStack.Add(stack[i]);
					}
					else
					{
						var window = stack[i];
						OpenWindow<Window>(window.Name, true, window.Config, window.Args);
					}
				}
			}
		}

		public void AddToStack(string sceneName, PrefabNames name, bool isFullScreen)
		{
			AddToStack(sceneName, name, isFullScreen, null);
		}

		public void AddToStack(string sceneName, PrefabNames windowName, bool isFullScreen, params object[] arguments)
		{
			AddToStack(sceneName, new WindowStackItem
			{
				Name = windowName,
				FullScreen = isFullScreen,
				Args = arguments
			});
		}

		public void AddToStack(string sceneName, WindowStackItem windowStackItem)
		{
			List<WindowStackItem> stack = null;
			// A name that matches the active scene goes to the live stack. Any other name goes to
			// that scene's saved stack, which is created on first use.
			if (sceneName == SceneManager.GetActiveScene().name) stack = _windowsStack;
			if (stack != null || _stacks.TryGetValue(sceneName, out stack))
			{
				stack.Add(windowStackItem);
				return;
			}
			_stacks.Add(sceneName, new List<WindowStackItem> { windowStackItem });
		}

		public void RemoveFromStack(string sceneName, params PrefabNames[] names)
		{
			List<WindowStackItem> stack = null;
			if (sceneName == SceneManager.GetActiveScene().name) stack = _windowsStack;
			if (stack != null || _stacks.TryGetValue(sceneName, out stack))
			{
				foreach (var name in names)
				{
					WindowStackItem item = stack.Find(x => x.Name == name);
					if (item != null)
					{
						// An entry whose window is not shown is removed directly. A live window is
						// closed instead, so its removal goes through the close path. Only the
						// first entry with each name is handled.
						if (item.Instance == null || !item.Instance.IsActive)
						{
							stack.Remove(item);
						}
						else
						{
							item.Instance.Close();
						}
					}
				}
			}
		}

		public void RemoveFromStack(PrefabNames name)
		{
			WindowStackItem item = _windowsStack.Find(x => x.Name == name);
			if (item != null)
			{
				if (item.Instance != null && item.Instance.IsActive)
				{
					item.Instance.Close();
				}
				else
				{
					_windowsStack.Remove(item);
				}
			}
		}

		public bool ContainsInStack(PrefabNames name)
		{
			WindowStackItem item = _windowsStack.Find(x => x.Name == name);

			return item != null;
		}

		/// <summary>
		/// True after MainScreenHide has been raised and before the matching MainScreenShown, so
		/// each event fires only on a change of state.
		/// </summary>
		private bool _isMainScreenHide;

		public void SetCanvasHolder(CanvasHolder canvasHolder, Transform rootPanelTransform, MainHUD hud, MainBottomMenu bottomMenu, CameraShifter cameraShifter)
		{
			// Passing the holder that is already bound does nothing. Any other holder rebinds the
			// UI references and empties the pool and open list, because their objects belonged to
			// the previous scene.
			if (canvasHolder == _canvasHolder) return;
			_canvasHolder = canvasHolder;
			_rootPanelTransform = rootPanelTransform;
			HUD = hud;
			BottomMenu = bottomMenu;
			_cameraShifter = cameraShifter;
			_windows.Clear();
			_windowsOpened.Clear();
			string key = SceneManager.GetActiveScene().name;
			List<WindowStackItem> stack;
			if (_stacks.TryGetValue(key, out stack))
			{
				// A holder that saves its stack gets the saved stack rebuilt in full. Otherwise
				// only the top saved entry is reopened.
				if (canvasHolder.SaveStack)
				{
					AddStack(stack, true);
				}
				else if (stack.Count > 0)
				{
					var window = stack[stack.Count - 1];
					OpenWindow<Window>(window.Name, true, window.Config,  window.Args);
				}
			}

			// In the Main scene, once the tutorial is complete and the team has no players, the
			// team generation window is opened.
			if (key == "Main" && Game.State.Team.PlayersCount == 0 && Game.TutorController.IsTutorialComplete )
			{
				Debug.Log("[TutorialLog] Show generate team window");
				OpenWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow);	
			}
				
			
		}

		public void OnSceneClose()
		{
			// When the holder saves its stack, open windows close without leaving the stack. The
			// live stack is then copied into the saved stack for this scene and cleared. Any other
			// holder closes everything without selecting home.
			if (_canvasHolder && _canvasHolder.SaveStack)
			{
				CloseWindowsSimple();
				var key = SceneManager.GetActiveScene().name;
				List<WindowStackItem> stack;
				if (_stacks.TryGetValue(key, out stack))
				{
					stack.Clear();
					stack.AddRange(_windowsStack);
				}
				else
				{
					_stacks.Add(key, new List<WindowStackItem>(_windowsStack));
				}
				_windowsStack.Clear();
			}
			else
			{
				CloseWindows(false);
			}
			_isMainScreenHide = false;
		}

		public void ClearAll()
		{
			_windows.Clear();
			_windowsStack.Clear();
			_stacks.Clear();
			// Also destroys the objects tagged as persistent popups. Like ClearStack, it empties
			// both the live and the saved stacks.
			Utils.DestroyAllObjectsByThisTag(PERSISTENT_POPUP_TAG);
		}

		public void ClearStack()
		{
			_windowsStack.Clear();
			_stacks.Clear();
		}

		public void Back()
		{
			// Back does nothing while the preloader shows or the tutorial is unfinished.
			if (Game.Preloader.IsShowed || !Game.TutorController.IsTutorialComplete) return;
			if (_windowsOpened.Count > 0)
			{
				// A popup wins over other windows. Find returns the earliest-opened popup, while
				// without one the most recently opened window handles Back.
				var window = _windowsOpened.Find(popup => popup is BasePopupWindow)
							 ?? _windowsOpened[_windowsOpened.Count - 1];
				window.Back();
				return;
			}
			// On Android, when no window is open in the Main scene, Back asks for confirmation
			// before quitting the application.
			if (Application.platform == RuntimePlatform.Android && IsMainScene())
				OpenPopup<PopupDialogWindow>("game_exit", Application.Quit, true, false, ResourceNames.NoSound);
		}

		public void CloseMainMenu()
		{
			if (HUD != null){
				HUD.CloseMainMenu();	
			}
		}

		public void RefreshBottomMenu()
		{
			var window = _windows.Find(w => w.IsActive);
			// Uses the first active window in the pool. With no active window, the menu is set to
			// full state.
			BottomMenu.FullState = window == null || window.fullBottomMenu;
		}

		public bool IsMainScene()
		{
			return SceneManager.GetActiveScene().name.Equals("Main");
		}

		private T OpenWindow<T>(PrefabNames name, bool fromStack, IConfig config, params object[] args) where T : Window
		{
			Debug.LogFormat("OpenWindow<{0}> of name {1}", typeof(T), name);
			bool isNewWindowObject = false;
			// A pooled instance is reused only if it is a T, is inactive, has this prefab name and
			// is enabled. Otherwise the prefab is loaded under the root panel and added to the
			// pool. A failed load is logged and returns null.
			var window = _windows.Find(item => item is T && !item.IsActive && item.prefabName == name && item.enabled) as T;
			if (window == null)
			{
				isNewWindowObject = true;
				window = Game.AssetsManager.AddObject<T>(name, _rootPanelTransform.transform);
				if (window == null)
				{
					Debug.LogError("window not found: " + name);
					return null;
				}
				window.prefabName = name;
				_windows.Add(window);
			}

			_windowStartOpening = true;
			window.OnClose += WindowOnClose;
			// This must run before the stack push. SetupUIBeforeWindowOpen may call CloseWindows,
			// which clears the stack and would drop an entry pushed earlier.
			SetupUIBeforeWindowOpen(window);
			
			if (!window.IgnoreStack)
			{
				_windowsStack.Add(new WindowStackItem
				{
					Instance = window,
					Name = name,
					Args = args,
					FullScreen = window.FullScreen,
					HideElements = window.hideElements
				});
			}

			// Restoring from the stack with a reused instance calls ReOpen with the saved args.
			// Fresh objects and ordinary opens call Open, with args when they are given.
			if (fromStack  && !isNewWindowObject)
			{
				window.ReOpen(args);
			}
			else
			{
				if (args == null) window.Open();
				else window.Open(args);
			}

			if (config != null) window.Configure(config);

			window.EndOpening(fromStack);
			_windowStartOpening = false;
			_windowsOpened.Add(window);

			// A building window counts as showing the main screen. Popups open without hiding the
			// city.
			if (window is Buildings.BuildingWindow)
			{
				OnMainScreenShow();
			}
			else
			{
				var hideCity = !(window is BasePopupWindow);
				OnWindowOpen(hideCity);
			}
			return window;
		}
		
		private void SetupUIBeforeWindowOpen(Window targetWindow)
		{
			// A window that closes the others clears the whole stack first. Otherwise only the
			// current popup closes, with sound blocked and its stack entry kept.
			if (targetWindow.closeOtherWindowsOnOpen)
			{
				CloseWindows(false);
				BottomMenuSetToggle(targetWindow.prefabName, false);
			}
			else
			{
				var popup = GetCurrentPopup();
				if (popup != null)
				{
					Game.SoundManager.BlockSound = true;
					popup.Close(false);
					Game.SoundManager.BlockSound = false;
				}
			}

			// A non-popup window replaces the last open non-popup window. The replaced window
			// keeps its stack entry, so closing the new window can return to it.
			if (!(targetWindow is BasePopupWindow))
			{			
				var currentCityWindow = _windowsOpened.FindLast(item => !(item is BasePopupWindow));
	
				if (currentCityWindow != null)
				{
					currentCityWindow.Close(false);
				}
			}
	
			if (targetWindow.FullScreen)
			{
				UpdateHUDAndBottom(targetWindow.hideElements);
				BottomMenuFullState = targetWindow.fullBottomMenu;
				
				if (HUD != null)
				{
					// The full-screen window is placed just under the HUD. If the window already
					// sits before the HUD, taking it out shifts the HUD down by one, hence the
					// minus one. Example: window at 2 and HUD at 5 gives index 4, and the HUD ends
					// at 5.
					int hudIndex = HUD.transform.GetSiblingIndex();
					targetWindow.transform.SetSiblingIndex(hudIndex - (targetWindow.transform.GetSiblingIndex() < hudIndex ? 1 : 0));
				}
				else
				{
					targetWindow.transform.SetAsLastSibling();
				}
			}
			else
			{
				targetWindow.transform.SetAsLastSibling();
			}
		}

		private void CloseWindowsSimple()
		{
			// The loop runs backwards because each Close calls WindowOnClose, which removes that
			// window from the list.
			for (int i = _windowsOpened.Count - 1; i >= 0; i--)
			{
				_windowsOpened[i].Close(false);
			}
		}

		private void WindowOnClose(Window obj, bool removeFromStack)
		{
			_windowsOpened.Remove(obj);
			if (removeFromStack)
			{
				// The closed window's latest entry leaves the stack. The new top is then popped
				// and reopened if it has no instance or its object is inactive, and the reopen
				// pushes it again. If the top is still shown and is a building window, only the
				// main screen state is restored.
				_windowsStack.Remove(_windowsStack.FindLast(item => item.Instance == obj));
				if (_windowsStack.Count > 0)
				{
					var 	w = _windowsStack[_windowsStack.Count - 1];
					if (w.Instance == null || !w.Instance.gameObject.activeSelf)
					{
						_windowsStack.Remove(w);
						OpenWindow<Window>(w.Name, true, w.Config, w.Args);
					}
					else
					{
						if (w.Instance is Buildings.BuildingWindow) OnMainScreenShow();
					}
				}
				else
				{
					SetupForNoWindows(true);
				}
			}
			else if (!obj.IgnoreStack)
			{
				// A window that closed without leaving the stack writes its current open params
				// and config into its latest entry, so a later reopen restores that state.
				if (_windowsStack.Count > 0)
				{
					WindowStackItem w = _windowsStack.FindLast(item => item.Name == obj.prefabName);

					var openParams = obj.GetOpenParams();
					if (openParams != null)
						w.Args = openParams;
					w.Config = obj.GetConfig();
				}			
			}
			
			if (obj.DestroyOnClose)
			{
				_windows.Remove(obj);
				UnityEngine.Object.Destroy(obj.gameObject);
			}
		}

		private void ClearWindowStack()
		{
			// The stack is copied and cleared before the loop, so windows closed here see an empty
			// stack. Every entry with an instance gets OnWindowStackClear, from top to bottom.
			var tmpStack = new List<WindowStackItem>(_windowsStack);
			_windowsStack.Clear();

			for (var i = tmpStack.Count - 1; i >= 0; i--)
			{
				var w = tmpStack[i];
				if (w.Instance != null)
				{
					if (w.Instance.IsActive)
					{
						w.Instance.Close(false);
					}
					w.Instance.OnWindowStackClear();
				}
			}
		}

		private void UpdateHUDAndBottom(HideElements hideType)
		{
			// The hide setting decides which of the HUD and bottom menu stay visible.
			// HidderAndBottom hides both.
			switch (hideType)
			{
				case HideElements.None:
					ShowHud = true;
					ShowBottomMenu = true;
					break;
				case HideElements.Hud:
					ShowBottomMenu = true;
					ShowHud = false;
					break;
				case HideElements.Bottom:
					ShowHud = true;
					ShowBottomMenu = false;
					break;
				case HideElements.HidderAndBottom:
					ShowHud = false;
					ShowBottomMenu = false;
					break;
			}
		}

		private void BottomMenuSetToggle(PrefabNames name, bool checkForHome = false)
		{
			if (BottomMenu != null)
			{
				BottomMenu.SetToggle(name, checkForHome);
			}
		}

		private bool BottomMenuFullState
		{
			set
			{
				if (BottomMenu != null)
				{
					BottomMenu.FullState = value;
				}
			}
		}

		private void BottomMenuSelectHome()
		{
			if (BottomMenu != null)
			{
				BottomMenu.SelectHome();
			}
		}

		private void SetupForNoWindows(bool selectHome)
		{
			// Always shows the HUD and a full bottom menu. Selecting home also raises the main
			// screen shown state.
			ShowHud = true;
			ShowBottomMenu = true;
			BottomMenuFullState = true;
			if (selectHome)
			{
				BottomMenuSelectHome();
				OnMainScreenShow();
			}
		}
		
		public bool HasOpenedWindow(bool checkActive = false)
		{
			// With checkActive set, only the first opened window is checked for being active.
			return _windowStartOpening || (_windowsOpened.Count > 0 && (!checkActive || _windowsOpened[0].IsActive));
		}
		
		/// <summary>
		/// Describes a window on a stack. Instance is null for entries added by name or restored
		/// from a saved stack, which are reopened from Name, Args and Config.
		/// </summary>
		public class WindowStackItem
		{
			public Window Instance;
			public PrefabNames Name;
			public object[] Args;
			public bool FullScreen;
			public HideElements HideElements;
			public IConfig Config;
		}

		public enum HideElements
		{
			None,
			Hud,
			Bottom,
			HidderAndBottom
		};

		/// <summary>
		/// Camera updates and multi-touch are turned off for every window, popups included. Hiding
		/// the city raises MainScreenHide only on the first hide.
		/// </summary>
		private void OnWindowOpen(bool hideCity = true)
		{
			if (hideCity)
			{
				if (!_isMainScreenHide) EventManager.Instance.CallEvent(InGameEvent.MainScreenHide);
				_isMainScreenHide = true;
				if (HUD != null) HUD.HideItemsNow();
			}
			
			if (_cameraShifter != null) {
				_cameraShifter.EnableUpdate(false);
			}
			
			Input.multiTouchEnabled = false;
		}

		/// <summary>
		/// Undoes OnWindowOpen. MainScreenShown fires only after a hide, and the HUD fades in only
		/// when no window remains open.
		/// </summary>
		private void OnMainScreenShow()
		{
			if (_cameraShifter != null) {
				_cameraShifter.EnableUpdate(true);
			}
			if (_isMainScreenHide)
			{
				EventManager.Instance.CallEvent(InGameEvent.MainScreenShown);
				_isMainScreenHide = false;
			}
			if (HUD != null && _windowsOpened.Count == 0)
			{
				HUD.FadeInItems();	
			}
			
			Input.multiTouchEnabled = true;
		}
	}
}
