using UnityEngine;

/// <summary>
/// Debug panel for testers: adds resources or resets the profile through the server's debug
/// command. It registers itself with Game; GameState shows it for managers with cheat rights and
/// destroys it for everyone else.
/// </summary>
public class CheatPanel : MonoBehaviour
{
    [SerializeField] private long _money = 100000;
    [SerializeField] private long _boosters = 1000;
    [SerializeField] private long _xp = 10000;

    private void Awake()
    {
        // The panel is kept across scenes, and each load of its scene brings another: the newest
        // takes over, so that one kept from a login that got no profile does not stay on screen.
        if (Game.CheatPanel != null && Game.CheatPanel != this)
        {
            Destroy(Game.CheatPanel.gameObject);
        }
        Game.CheatPanel = this;
    }

    private void OnDestroy()
    {
        if (Game.CheatPanel == this)
        {
            Game.CheatPanel = null;
        }
    }

    public void OnAddResourcesClick()
    {
        Game.ServerEventSystem.Request(ServerEvent.Debug,
            Game.ServerEventSystem.Protocol.GetDebugResources(addMoney: _money, addXP: _xp, addBoost: _boosters));
    }

    public void OnResetProfileClick()
    {
        Game.ServerEventSystem.Request(ServerEvent.Debug, Game.ServerEventSystem.Protocol.GetDebugResources(reset: true));
    }
}
