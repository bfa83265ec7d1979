/*
 * Keeps the player's sponsor pack list in step with the server and notifies listeners whenever it
 * is replaced. InitFrom copies the packs from the profile and registers handlers for open, boost,
 * collect and debug events. Each handler rebuilds the list from its response and raises
 * OnSponsorPacksUpdate. Requests send only the pack's IndexInPlayerPacksList as an Int32, so the
 * server identifies packs by slot.
 */
using System.Collections.Generic;
using selrizo;

namespace GameLogic
{
  public class SponsorPacksManager
  {
    /// <summary>
    /// Starts with an empty handler, so raising the event needs no null check.
    /// </summary>
    public event System.Action<List<selrizo.SponsorPack>> OnSponsorPacksUpdate = a => { };

    /// <summary>
    /// Null until InitFrom runs; the queries and handlers use it directly.
    /// </summary>
    public List<selrizo.SponsorPack> SponsorPacks { get; private set; }

    public void InitFrom(Profile profile)
    {
      SponsorPacks = new List<selrizo.SponsorPack>(profile.DetailedProfile.SponsorPacks);
      Game.ServerEventSystem.Add(ServerEvent.SponsorPackOpen, SponsorPackOpen,
        ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.SponsorPackBoost, SponsorPackBoost,
        ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.SponsorPackCollect, SponsorPackCollect,
        ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.Debug, DebugMessage, ServerConnection.ServerEventPriority.High);
    }

    private void SponsorPackOpen(object obj)
    {
      UpdatePacksFromCollection(((SponsorPacksUpdate) obj).Packs);
    }

    private void SponsorPackBoost(object obj)
    {
      UpdatePacksFromCollection(((SponsorPackCollectResult) obj).Packs);
    }

    private void SponsorPackCollect(object obj)
    {
      UpdatePacksFromCollection(((SponsorPackCollectResult) obj).Packs);
    }

    /// <summary>
    /// A non-empty response replaces the list with a new copy; an empty one clears the existing
    /// list in place, so listeners still holding that list see it emptied.
    /// </summary>
    private void UpdatePacksFromCollection(ICollection<selrizo.SponsorPack> packs)
    {
      if (0 < packs.Count)
        SponsorPacks = new List<selrizo.SponsorPack>(packs);
      else
        SponsorPacks.Clear();
      RaiseOnSponsorPacksUpdate();
    }

    public bool IsAnotherPackOpening(selrizo.SponsorPack pack)
    {
      // Compares by reference, so the given pack is excluded even if it is opening itself.
      return SponsorPacks.Find(p => p != pack && p.GetPackState() == PackState.OpeningInProgress) != null;
    }

    public bool IsAnyPackState(PackState state)
    {
      return SponsorPacks.Exists(p => p.GetPackState() == state);
    }

    public void RequestPackOpen(selrizo.SponsorPack pack)
    {
      Request(ServerEvent.SponsorPackOpen, pack);
    }

    public void RequestPackBoost(selrizo.SponsorPack pack)
    {
      Request(ServerEvent.SponsorPackBoost, pack);
    }

    public void RequestPackCollect(selrizo.SponsorPack pack)
    {
      Request(ServerEvent.SponsorPackCollect, pack);
    }

    private static void Request(ServerEvent eventType, selrizo.SponsorPack pack)
    {
      // Only the slot index is sent; PvpLeagueWindow.FillSponsorPacks places packs by the same
      // index.
      Game.ServerEventSystem.Request(eventType, Game.ServerEventSystem.Protocol.GetInt32Value(pack.IndexInPlayerPacksList));
    }

    public void OnMatchResult(SponsorPacksUpdate spUpdate)
    {
      // A null update or null pack collection keeps the current list, but listeners are still
      // notified.
      if (spUpdate != null && spUpdate.Packs != null)
        SponsorPacks = new List<selrizo.SponsorPack>(spUpdate.Packs);
      RaiseOnSponsorPacksUpdate();
    }

    private void DebugMessage(object obj)
    {
      var debugResourcesResponse = obj as DebugResourcesResponse;
      if (debugResourcesResponse.SponsorPacksUpdate == null)
        return;
      // Same replace-or-clear rule as UpdatePacksFromCollection, here for packs carried in a debug
      // resource response.
      if (0 < debugResourcesResponse.SponsorPacksUpdate.Packs.Count)
        this.SponsorPacks = new List<selrizo.SponsorPack>(debugResourcesResponse.SponsorPacksUpdate.Packs);
      else
        this.SponsorPacks.Clear();
      this.RaiseOnSponsorPacksUpdate();
    }

    private void RaiseOnSponsorPacksUpdate()
    {
      OnSponsorPacksUpdate(SponsorPacks);
    }
  }
}
