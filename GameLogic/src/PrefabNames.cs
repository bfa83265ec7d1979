/// <summary>
/// Prefab keys whose numbers come from explicit pins plus implicit counting, so values do not
/// follow declaration order. Window is 0, LanguageWindow jumps to 13 and leaves 12 unused, and
/// StarterPacksWindow = 89 drops back to fill 89 to 91, below WorldTournamentScheduleWindow = 92.
/// The unused values are 12, 19, 35, 44, 53 to 55, 87, 88 and 94 to 96. C# accepts duplicate values
/// silently, so a new unpinned member after StatisticShortPlayerCell would take 92 and equal
/// WorldTournamentScheduleWindow.
/// </summary>
public enum PrefabNames
{
	Window,
	PopupInfoWindow,
	PopupDialogWindow,
	QuestsWindow,
	MenuButton,
	TaskRow,
	WindowButton,
	NotificationIcon,
	PlayerCell,
	TransferWindow,
	PerkItem,
	MatchCentre,
	LanguageWindow = 13,
	RandomTaskRow,
	TeamWindow,
	CoachesAreBusyWindow,
	UiTimer,
	ChoosePositionWinow,
	TalentWindow = 20,
	ChoosePerkWindow,
	PlayerProfileWindow,
	LoadingProgressWindow,
	LoginTypeWindow,
	TeamBuilder,
	TeamBuilderAvatarPlayerCell,
	BuilderPlayerCell,
	EventPlayerPlateLeft,
	EventPlayerPlateRight,
	EventSubstitutionPlateLeft,
	EventSubstitutionPlateRight,
	GoalBall,
	PvpLeagueWindow,
	PvpLeagueInfoWindow,
	Shop = 36,
	SponsorPackWindow,
	NotEnoughBoosters,
	ExchangeCurrency,
	ShopPackWindow,
	CountryItem,
	TeamRenameWindow,
	ManagerPackWindow,
	SponsorPackRewardsWindow = 45,
	ManagerInfo,
	PreTimeInfo,
	GenerateTeamWindow,
	MatchRewardsWindow,
	LeagueChangeWindow,

	Cup3D = 51,
	BoosterPackItem,

	BuildingWindow = 56,
	BuildingProgressPanel,
	ResourceBubble,
	BuildDependenciesWindow,
	ResourcesConfirmPopUp,
	ContractInfoWindow,
	FootballerAnimationWindow,
	ChangeFormWindow,
	ChangeFormConfirmWindow,
	ManagerLevelUpAnimationWindow,
	ResourcePackRewardWindow,
	SettingsWindow,

	FootballerHigh = 68,
	FootballerLow,
	MatchBall,
	MatchRedCard,
	MatchYellowCard,

	LanguageBox = 73,
	HightLightTutorShadowObj,
	HightLightTutorWithoutShadowObj,
	FakeBottomImageHole,
	InterfacePlayer,

	DebugPanel = 78,

	Footballer2d = 79,
	Ball2d,
	HealPlayerWindow,
	ChooseOpponentWindow,
	Perk2d,
	MatchStatisticWindow,
	TournamentScheduleWindow,
	TournamentTwoPair,
	WorldTournamentScheduleWindow = 92,
	BetaTestPopup,
	SkipPopup = 97,
	InfoTooltip  = 98,
	TextHint,
	RewardsHint,
	MiniPlayerProfileHint,
	TermOfUse,
	CardPvPTour,
	StarterPacksWindow = 89,
	StatisticEventRow,
	StatisticShortPlayerCell,
	/// <summary>
	/// Pinned to 104 so counting resumes after CardPvPTour; the list ends at OBMENOInstructionWindow, 111.
	/// </summary>
	PopupWithdrawConsent = 104,
	GetGiftPopup,
	HallOfFameWindow,
	HallCup,
	SellPlayerPopup,
	PackOpenAnimationWindow,
	Top100Window,
	TopPlayerElement,
	OBMENOInstructionWindow
}
