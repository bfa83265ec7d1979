/*
 * Keeps the server connection alive and detects its loss: StartCheck subscribes to kick and ping
 * replies and starts a loop that pings every ten seconds. Each reply resets a miss counter and
 * syncs server time. Too many unanswered pings, a dropped connection or a kick disconnects and
 * opens an error popup whose callback is Game.Reinit.StartReinit.
 */
using System.Collections;
using common;
using selrizo;
using UIManager;
using UnityEngine;

public class NetworkChecker : MonoBehaviour
{
	private bool _checkConnect = true;

	private int _pingCounter;

	public bool CheckConnect
	{
		get
		{
			return _checkConnect;
		}
		set
		{
			// Resetting the counter stops pings missed while checking was off from causing a
			// disconnect as soon as checking is turned back on.
			_checkConnect = value;
			_pingCounter = 0;
		}
	}

	public void Awake()
	{
		Game.NetworkChecker = this;
	}

	public void StartCheck()
	{
		Game.ServerEventSystem.Add(ServerEvent.Kick, OnKick);
		Game.ServerEventSystem.Add(ServerEvent.Ping, OnPing);
		StartCoroutine(PingServerCoroutine());
	}

	public void StopCheck()
	{
		Game.ServerEventSystem.Remove(ServerEvent.Kick, OnKick);
		Game.ServerEventSystem.Remove(ServerEvent.Ping, OnPing);
		StopAllCoroutines();
	}

	private void OnKick(object obj)
	{
		StopCheck();
		KickEvent kickEvent = obj as KickEvent;
		Game.SFS11X11Connection.Disconnect();
		string text = "unknown_error";
		// Reasons not listed keep the unknown_error text.
		switch (kickEvent.Reason)
		{
		case KickReason.AnotherSessionLogin:
			text = "login_another_session";
			break;
		case KickReason.Ban:
			text = "ban";
			break;
		case KickReason.InvalidVersion:
			text = "version_error";
			break;
		case KickReason.LockForMaintenance:
			text = "login_error";
			break;
		}
		UIManager.WindowsManager.OpenPopup<PopupInfoWindow>(text, Game.Reinit.StartReinit, false, true, ResourceNames.NopeSound);
	}

	private void OnPing(object arg)
	{
		_pingCounter = 0;
		PingResponse pingResponse = arg as PingResponse;
		Game.Timer.SetServerTime(pingResponse.ServerTimestamp.Value);
	}

	private IEnumerator PingServerCoroutine()
	{
		while (Game.SFS11X11Connection.IsConnected)
		{
			Game.ServerEventSystem.Request(ServerEvent.Ping, Game.ServerEventSystem.Protocol.GetTimestamp());
			_pingCounter++;
			yield return new WaitForSeconds(10f);
			// The counter rises before each wait and only a ping reply clears it. After three
			// sends in a row with no reply, about thirty seconds, the check disconnects.
			if (_checkConnect && _pingCounter > 2)
			{
				_pingCounter = 0;
				Game.SFS11X11Connection.Disconnect();
				ShowPingError();
				Debug.Log("Reason of disconnected - lost connection");
				yield break;
			}
		}
		// Reached when the connection closed by itself; the popup shows only while checking is on.
		if (_checkConnect)
		{
			ShowPingError();
		}
		Debug.Log("! SFSConnection IsConnected");
	}

	private void ShowPingError()
	{
		PopupInfoWindow popupInfoWindow = UIManager.WindowsManager.OpenPopup<PopupInfoWindow>("ping_error", Game.Reinit.StartReinit, false, true, ResourceNames.NopeSound);
		popupInfoWindow.SetOpenSound(ResourceNames.NopeSound);
		popupInfoWindow.Image.gameObject.SetActive(false);
	}
}
