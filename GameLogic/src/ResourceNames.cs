/// <summary>
/// Resource keys start at FlagsFolder = 6, so no member is 0 and default(ResourceNames) names
/// nothing. The pins leave gaps at 0 to 5, 12 to 23, 25 to 27, 29, 39 to 42, 51, 114 and 121. Other
/// members count up from the last pin; for example, CollectMoneySound = 52 + 35 = 87, counting from
/// BuildingImages. Some pins equal their implicit value, such as GameColorPalette = 33 and
/// PromoImages = 112. OBMENOBanner = 132 ends the list. A new member placed between CropShirts and
/// PromoImages would take 112 and duplicate PromoImages.
/// </summary>
public enum ResourceNames
{
    FlagsFolder = 6,
    TalentsFolder,
    PerkBg,
    EmptyPerkBg,
    PerksFolder,
    PlayerRaritiesBgFolder = 11,
    WhiteTriangleOnGreen = 24,
    IconLicense = 28,
    iconLicensePointsBig = 30,
    ButtonDefault,
    ButtonSmallSprite,
    GameColorPalette = 33,
    IconTraumaLight,
    IconTraumaHard,
    IconCardYellow,
    IconCardRed,
    SponsorsPacks,
    IconCup = 43,
    Faces,
    ResourcesFolder,
    PvpCups,
    Parameters,
    InternalSettings,
    GeneratorlMults,
    Generator,
    BuildingImages = 52,
    IconWhiteTriangle,
    IconCheckSmall,
    IconTimer,
    BuildingPrefabs,
    BuildingLightmaps,
    PerkFrame,
    XpParticles,
    MoneyParticles,
    ProParticles,
    Shirts,
    Player3DMasks,
    IconAchievements,
    CollectXpProSound,
    TapCountrySound,
    Click2Sound,
    Click3Sound,
    ClickStadiumSound,
    ClickOfficeSound,
    ClickStoreSound,
    ClickBuildingSound,
    ClickTrainingFieldSound,
    NopeSound,
    Click1Sound,
    ChangePlayerSound,
    PlayButtonSound,
    RewardSound,
    FiltersAndTabsSound,
    CompleteSound,
    ConstructionCompleteSound,
    ConstructionStartSound,
    AutoFormationSound,
    SaveTshirtSound,
    SelectTshirtSound,
    NoSound,
    CollectMoneySound,
    GooglePlayIcon,
    GameCenterIcon,
    MainMusic,
    MatchBgSound,
    MainBgSound,
    PictogramShirt,
    QuestImages,
    ForegroundMaterial,
    InterfacePlayerHair,
    InterfacePlayerSkin,
    ShirtsForMatch,
    PlayerForm,
    TshirtColorStyle,
    TimelineEventGoal,
    TimelineEventLightTrauma,
    TimelineEventAutoGoal,
    TimelineEventPenalty,
    TimelineEventPenaltyX,
    TimelineEventRedCard,
    TimelineEventHeavyTrauma,
    TimelineEventRedYellowCard,
    TimelineEventSubstitution,
    TimelineEventYellowCard,
    CropShirts,
    PromoImages = 112,
    ViewerSounds,
    MedalFlags = 115,
    ShopPackDir,
    RoundedArrow,
    TourCups,
    IconLock,
    IconFootballer,
    PvPTourCupImages = 122,
    InterfacePlayerHairInMatch,
    ResourceIconsBig,
    ResourceIconsNormal,
    Top100CupG,
    Top100CupS,
    Top100CupB,
    HoFFlags,
    IconStatusRed,
    IconStatusOrange,
    OBMENOBanner
}
