/// <summary>
/// League tiers as an enum, each followed by its Lbl counterpart.
/// </summary>
public enum LeaguesProfile {
    Training,
    TrainingLbl,
    Novice,
    NoviceLbl,
    Bronze,
    BronzeLbl,
    Silver,
    SilverLbl,
    Gold,
    GoldLbl,
    Royal,
    RoyalLbl,
}
