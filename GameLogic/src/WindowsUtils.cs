/*
 * Maps upper-case string keys to actions that open a window or focus a building. The map is built
 * once, in the static constructor. Each action returns the window it opened, or null when it only
 * moves the view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class WindowsUtils
{
    /// <summary>
    /// The shape of every entry: no arguments, and it returns a window or null.
    /// </summary>
    delegate UIManager.Window ShowWindowDelegate();

    static Dictionary<string, ShowWindowDelegate> _targetContainer;

    public static bool IsBlockedByPvPTournaments(string key)
    {
        // True only for WORLD_TOUR, in any letter case, while PvPTournamentManager reports
        // IsInTournament.
        return key.ToUpper().Equals("WORLD_TOUR") && Game.State.PvPTournamentManager.IsInTournament;
    }

    public static bool IsValid(string key)
    {
        // Matches the key exactly as given, so only upper-case keys are found.
        return _targetContainer.ContainsKey(key);
    }

    public static void OpenWindow(string name)
    {
        // Upper-cases the name before lookup, so "pvp" opens the PVP entry. An unknown key throws
        // KeyNotFoundException, and the returned window is discarded.
        _targetContainer[name.ToUpper()]();
    }

    static WindowsUtils()
    {
        // Several keys share a target: BUILDING_KICKER_BOOST and TEAM, TRAINING_COMPLEX and
        // COLLECT_XP, SHOPPING_COMPLEX and COLLECT_MONEY, and PVP and SPONSOR_PACKS. MAIN_GUI
        // resets the camera and closes windows instead of opening one.
        _targetContainer = new Dictionary<string, ShowWindowDelegate>
        {
            { "TASKS_DAILY",                () => Game.WindowsManager.OpenWindow(PrefabNames.QuestsWindow) },
			{ "TRANSFER",                   () => Game.WindowsManager.OpenWindow(PrefabNames.TransferWindow, 0) },
            { "BUILDING_KICKER_BOOST",      () => Game.WindowsManager.OpenWindow(PrefabNames.TeamWindow, 0) },
			{ "TRANSFER_SELL",              () => Game.WindowsManager.OpenWindow(PrefabNames.TransferWindow, 1) },
			{ "TEAM",                       () => Game.WindowsManager.OpenWindow(PrefabNames.TeamWindow, 0) },
			{ "TEAM_CONTRACTS",             () => Game.WindowsManager.OpenWindow(PrefabNames.TeamWindow, 1) },
            { "SHOP_BOOSTERS",              () => Game.WindowsManager.OpenWindow(PrefabNames.Shop, ShopTabType.Boosters) },
            { "SHOP_PACKS",                 () => Game.WindowsManager.OpenWindow(PrefabNames.Shop, ShopTabType.Packs) },
			{ "SHOP_RES_MONEY",             () => Game.WindowsManager.OpenWindow(PrefabNames.Shop, selrizo.ResourceType.Money) },
			{ "SHOP_RES_PRO",               () => Game.WindowsManager.OpenWindow(PrefabNames.Shop, selrizo.ResourceType.ProPoints) },
			{ "SHOP_RES_XP",                () => Game.WindowsManager.OpenWindow(PrefabNames.Shop, selrizo.ResourceType.Xp)},
            { "SETTINGS",                   () => Game.WindowsManager.OpenWindow(PrefabNames.SettingsWindow) },
            { "STADIUM",                    () => { BuildingWorldView.Focus(1, true); return null; } },
            { "TRAINING_COMPLEX",           () => { BuildingWorldView.Focus(2, true); return null; } },
            { "SHOPPING_COMPLEX",           () => { BuildingWorldView.Focus(3, true); return null; } },
            { "PRO_COMPLEX",                () => { BuildingWorldView.Focus(4, true); return null; } },
            { "MED_COMPLEX",                () => { BuildingWorldView.Focus(5, true); return null; } },
            { "BASE",                       () => { BuildingWorldView.Focus(6, true); return null; } },
            { "OFFICE",                     () => { BuildingWorldView.Focus(7, true); return null; } },
            { "PVP",                        () => Game.WindowsManager.OpenWindow(PrefabNames.PvpLeagueWindow) },
            { "COLLECT_XP",                 () => { BuildingWorldView.Focus(2, true); return null; } },
            { "COLLECT_MONEY",              () => { BuildingWorldView.Focus(3, true); return null; } },
            { "SPONSOR_PACKS",              () => Game.WindowsManager.OpenWindow(PrefabNames.PvpLeagueWindow) },
            { "MAIN_GUI",                   () => {Game.CameraShifter.ResetCameraPostition(); Game.WindowsManager.CloseWindows(true); return null;} },
            { "WORLD_TOUR",                 () => {
                                                        // The entry checks the tournament itself, so a
                                                        // caller that skips IsBlockedByPvPTournaments gets a
                                                        // tooltip instead of the match centre.
                                                        if (Game.State.PvPTournamentManager.IsInTournament)
                                                        {
                                                            Game.TooltipsController.ShowTooltip("playing_pvp_tournament_right_now");
                                                            return null;
                                                        }
                                                        // Outside a tournament, the match centre window is
                                                        // opened and returned.
                                                        return Game.WindowsManager.OpenWindow(PrefabNames.MatchCentre); 
                                                   } }
        };
    }
}
