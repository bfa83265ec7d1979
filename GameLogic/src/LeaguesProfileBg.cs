/// <summary>
/// A background then a label per tier, so tier × 2 is the background; for example, Master = 10 and
/// MasterLbl = 11.
/// </summary>
public enum LeaguesProfileBg
{
    Training,
    TrainingLbl,
    Novice,
    NoviceLbl,
    Amateur,
    AmateurLbl,
    Challenger,
    ChallengerLbl,
    Prodigy,
    ProdigyLbl,
    Master,
    MasterLbl,
    Professional,
    ProfessionalLbl,
    AllStar,
    AllStarLbl,
    Legend,
    LegendLbl
}
