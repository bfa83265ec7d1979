/*
 * Loads all game parameter sections from JSON text assets when constructed and exposes each one
 * through a property. Each section is read by FromJson under the parameters resource group, with
 * the key plus ".json" as the file name. The world tour section combines two files, team names and
 * tour data, into one object. Game.AssetsManager must be able to supply these assets before
 * construction, and a missing asset fails inside FromJson.
 */
using Tutorial;
using UnityEngine;

namespace GameLogic
{
  public class Parameters
  {
    public const int PLAYERS_ON_FIELD_MAX = 11;
    /// <summary>
    /// Text token meant to be replaced by a player's name.
    /// </summary>
    public const string PLACEHOLDER_FOR_PLAYER_NAME = "%PLAYER%";

    public Parameters()
    {
      BuildingsParameters = FromJson<BuildingsParameters>("buildings");
      ComplexesUpgradesParameters = FromJson<ComplexesUpgradesParameters>("complexUpgrades");
      MasterClassParameters = FromJson<MasterClassParameters>("masterClass");
      PlayersProgress = FromJson<PlayersProgress>("playersProgress");
      ManagerProgress = FromJson<ManagerProgress>("managerProgress");
      QuestsParams = FromJson<Quests.QuestsParams>("quests");
      VipRankParams = FromJson<VipRankParams>("vipranks");
      GlobalParams = FromJson<GlobalParams>("globalParameters");
      ResourcePrices = FromJson<ResourcePrice>("resourcePrices");
      ManagerRankParams = FromJson<ManagerRankParams>("managerRanks");
      LeaguesParameters = FromJson<LeaguesParameters>("pvp");
      CountriesParams = FromJson<CountriesParams>("countries");
      PacksParameters = FromJson<PacksParameters>("packs");
      ResourcePacksParameters = FromJson<ResourcePacksParameters>("resourcePacks");
      AutoSchemeParams = FromJson<AutoSchemeParams>("standartSchemes");
      InAppPacksParameters = FromJson<InAppPacksParameters>("inapp");
      PlayersGenerationParams = FromJson<PlayersGenerationParameters>("playersGeneration");
      MedKitParams = FromJson<MedKitParams>("medkit");
      TutorData = FromJson<TutorData>("TutorialSteps");
      AdsParams = FromJson<AdsParams>("ads");
      PvPTournamentParameters = FromJson<PvPTournamentParameters>("pvp_tournaments");
      PromoParams = FromJson<PromoParameters>("promo");
      // The only section built from two files, passed to the constructor as team names and tour
      // data.
      WorldTourParameters = new WorldTourParameters(
          FromJson<WorldTourTeamsNameParameters>("Teams"),
          FromJson<WorldTourTeamsParameters>("WorldTour")
      );
      TouramentEventsParam = FromJson<TournamentsEventsParams>("tournamentsEvents");
      OldPlayersGiftParams = FromJson<OldPlayersGiftParams>("OldPlayersGift");
    }

    /// <summary>
    /// The protected setters leave each section replaceable only by this class or a subclass.
    /// </summary>
    public PlayersProgress PlayersProgress { get; protected set; }
    public ManagerProgress ManagerProgress { get; protected set; }
    public MasterClassParameters MasterClassParameters { get; protected set; }
    public GlobalParams GlobalParams { get; protected set; }
    public VipRankParams VipRankParams { get; protected set; }
    public ResourcePrice ResourcePrices { get; protected set; }
    public Quests.QuestsParams QuestsParams { get; protected set; }
    public ManagerRankParams ManagerRankParams { get; protected set; }
    public AutoSchemeParams AutoSchemeParams { get; protected set; }
    public LeaguesParameters LeaguesParameters { get; protected set; }
    public PacksParameters PacksParameters { get; protected set; }
    public ResourcePacksParameters ResourcePacksParameters { get; protected set; }
    public CountriesParams CountriesParams { get; protected set; }
    public BuildingsParameters BuildingsParameters { get; protected set; }
    public ComplexesUpgradesParameters ComplexesUpgradesParameters { get; protected set; }
    public InAppPacksParameters InAppPacksParameters { get; protected set; }
    public PlayersGenerationParameters PlayersGenerationParams { get; protected set; }
    public MedKitParams MedKitParams { get; protected set; }
    public TutorData TutorData { get; protected set; }
    public AdsParams AdsParams { get; protected set; }
    public PvPTournamentParameters PvPTournamentParameters { get; protected set; }
    public PromoParameters PromoParams { get; protected set; }
    public WorldTourParameters WorldTourParameters { get; protected set; }
    public TournamentsEventsParams TouramentEventsParam { get; protected set; }
    public OldPlayersGiftParams OldPlayersGiftParams { get; protected set; }

    /// <summary>
    /// JsonUtility fills public fields and fields of Serializable nested types, but not properties
    /// or private fields; that is why the lazily built dictionaries in parameter classes start out
    /// null.
    /// </summary>
    private T FromJson<T>(string key)
    {
      var file = Game.AssetsManager.GetResource<TextAsset>(ResourceNames.Parameters, key + ".json");
      return JsonUtility.FromJson<T>(file.text);
    }
  }
}
