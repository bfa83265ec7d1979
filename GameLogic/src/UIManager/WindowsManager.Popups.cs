using System;

namespace UIManager
{
	public partial class WindowsManager
	{
		/// <summary>
		/// Opens the popup whose prefab is named like T, with alias as its text. callback runs on
		/// the right (OK) button; blockPreviousInput turns on the blurred backdrop that covers what
		/// lies under the popup; withoutChangeParent marks it as a persistent popup, which
		/// ClearAll destroys; triggerSound is the sound its closing plays.
		/// </summary>
		public static T OpenPopup<T>(string alias, Action callback = null, bool blockPreviousInput = true,
			bool withoutChangeParent = false, ResourceNames triggerSound = ResourceNames.NoSound) where T : PopupInfoWindow
		{
			var name = (PrefabNames)Enum.Parse(typeof(PrefabNames), typeof(T).Name);
			T popup = Game.WindowsManager.OpenWindow<T>(name);
			if (popup == null) return null;

			popup.UiText.Alias = alias;
			if (callback != null)
			{
				popup.OnRightClick += w => callback();
			}
			popup.BlurEnabled = blockPreviousInput;
			if (withoutChangeParent)
			{
				popup.gameObject.tag = PERSISTENT_POPUP_TAG;
			}

			var soundPlayer = popup.GetComponent<DialogSoundPlayer>();
			if (soundPlayer == null)
			{
				soundPlayer = popup.gameObject.AddComponent<DialogSoundPlayer>();
			}
			soundPlayer.SetSound(triggerSound);
			return popup;
		}

		/// <summary>
		/// The same with the arguments in an array, in the order of the other overload; missing
		/// ones take its defaults.
		/// </summary>
		public static T OpenPopup<T>(object[] args) where T : PopupInfoWindow
		{
			return OpenPopup<T>((string)args[0],
				args.Length > 1 ? (Action)args[1] : null,
				args.Length > 2 ? (bool)args[2] : true,
				args.Length > 3 ? (bool)args[3] : false,
				args.Length > 4 ? (ResourceNames)args[4] : ResourceNames.NoSound);
		}
	}
}
