/*
 * Gives static access to a single loading overlay. Awake stores the most recently woken instance,
 * and Show toggles its loading object and caption together. Before any Awake, Show does nothing.
 */
using UnityEngine;

public class GamePreloader : MonoBehaviour
{
	[SerializeField]
	private GameObject _loadingState;

    [SerializeField]
    private Selravex.UI.SelravexUIText _caption;

	private static GamePreloader _gamePreloader = null;

	public static void Show(bool active)
	{
		if(_gamePreloader != null)
		{
			_gamePreloader._loadingState.SetActive(active);
            _gamePreloader._caption.gameObject.SetActive(active);
		}
	}

	private void Awake()
	{
		_gamePreloader = this;
	}
}
