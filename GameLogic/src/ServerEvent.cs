/*
 * Numbers every event the server connection layer can report, in explicit ranges: client-side
 * errors from 0, connection and login events from 100, ResponseOk at 200, and incoming messages
 * from 1000 upward. In the 1000 range each member is numbered by hand and the sequence has gaps,
 * so an integer with no member still casts to ServerEvent but has no name.
 */
using ServerConnection;
using UnityEngine;

/// <summary>
/// An event kept as its number keeps its meaning only while these explicit values stay unchanged.
/// </summary>
[System.Serializable]
public enum ServerEvent
    {
        //Error
        UnknownError = 0,
        /// <summary>
        /// Errors after UnknownError take implicit values 1 to 10, e.g. PingError is 4 and
        /// JoinTournamentError is 10, so inserting one shifts those after it.
        /// </summary>
        JoinToAlliancError,
        CreateAllianceError,
        GetAllianceError,
        PingError,
        LinkAccountError,
        GetProfileError,
        MakePaymentError,
        SetChipError,
        PurchaseNicknameError,
        JoinTournamentError,
        //Server
        OnConnection = 100,
        /// <summary>
        /// Implicit values continue from 100: OnConnectionError 101, OnLogin 102, OnConnectionLost
        /// 103, OnLoginError 104.
        /// </summary>
        OnConnectionError,
        OnLogin,
        OnConnectionLost,
        OnLoginError,

        //Response
        ResponseOk = 200,

        //Incoming
        RestorePvpMatch = 1000,
        /// <summary>
        /// From here every member is numbered explicitly; 1002 and 1004 have no member.
        /// </summary>
        GetManagerProfile = 1001,
        RefreshKickerStamina = 1003,

        QuestChange = 1005,

        /// <summary>
        /// Alliance messages fill the contiguous block 1008 to 1022.
        /// </summary>
        AllianceUpdated = 1008,
        AllianceRemoved = 1009,
        AlliancePointsUpdated = 1010,
        AllianceMemberUpdated = 1011,
        AllianceMemberRemoved = 1012,
        AllianceMembershipRequest = 1013,
        AllianceMembershipRejected = 1014,
        DisbandAlliance = 1015,
        JoinToAlliance = 1016,
        LeaveAlliance = 1017,
        AllianceSearchLocal = 1018,
        AllianceSearch = 1019,
        AllianceRating = 1020,
        CreateAlliance = 1021,
        GetAlliance = 1022,

        UpdateKickers = 1023,
        KickerLvlChange = 1024,

        Training = 1025,

        /// <summary>
        /// McStart through McComplete take 1026 to 1029; McTimeEnd stands apart at 1137.
        /// </summary>
        McStart = 1026,
        McBoost = 1027,
        McResult = 1028,
        McComplete = 1029,

        HealKickerInjury = 1030,
        BuyChampionshipMatch = 1031,
        CompleteChampionshipTour = 1032,

        GenerateChampionshipSchedule = 1033,
        ExchangeBoosters = 1034,

        JoinZone = 1035,
        Ping = 1036,
        Kick = 1037,
        ChatEvent = 1038,
        GetProfile = 1039,
        LinkAccount = 1040,
        CreateProfile = 1041,

        SellKicker = 1042,

        /// <summary>
        /// 1043, 1044, 1046 and 1049 have no member.
        /// </summary>
        PvpTournamentReady = 1045,
        PvpSeasonFinish = 1047,
        PvpSeasonAssign = 1048,

        PvpTechLoss = 1050,
        PvpTechWin = 1051,

        Build = 1053,
        PurchaseSpecialist = 1054,
        GenerateTeam = 1055,

        TransferChange = 1056,
        RefreshTeamStamina = 1057,

        IncomeEvent = 1061,
        BuildingLevelChange = 1062,

        PurchaseTransfer = 1064,
        GetBuildingResource = 1065,

        UpdateTutorialProgress = 1069,
        PurchaseNickname = 1070,
        PromoChange = 1071,

        /// <summary>
        /// PvP tournament messages run contiguously from 1073 to 1079.
        /// </summary>
        PvpTournamentsJoin = 1073,
        PvpTournamentsLeave = 1074,
        PvpTournamentCooldown = 1075,
        PvpTournamentsList = 1076,
        PvpTournamentStart = 1077,
        PvpTournamentChange = 1078,
        PvpTournamentGetState = 1079,
        PvpPrepareTeam = 1080,
        AllianceLevelUpdate = 1081,
        ChatHistory = 1082,
        PlayerSegment = 1083,
        JoinPvp = 1084,

        BuyResourcePack = 1086,

        FacebookLogin = 1087,
        FacebookLike = 1088,
        ContributeAlliance = 1089,

        TransferAllianceBoosters = 1090,
        AllianceBoostersUpdated = 1091,

        GetPrevSeasonChampions = 1092,
        AllianceChipsUpdated = 1093,

        PvpSeasonFinishPreparatoryStage = 1094,
        SetChip = 1095,
        GetGmRatingByCountry = 1096,
        GetPrevSeasonGmRatingByCountry = 1097,
        GetRatingInTournaments = 1098,
        GetGmAward = 1099,
        UpdateGmStatus = 1100,
        InitTransfers = 1102,
        Debug = 1103,
        QuestHide = 1104,
        QuestReward = 1105,
        BoostTraining = 1106,
        UpdateKicker = 1107,

        UpdateFormation = 1108,
        SponsorPackOpen = 1109,
        SponsorPackCollect = 1110,
        SponsorPackBoost = 1111,
        PvpMatchFinish = 1112,
        PvpLeagueFindBot = 1113,

        /// <summary>
        /// 1114 and 1115 have no member.
        /// </summary>
        CollectManagerPack = 1116,
        StartPvpTime = 1117,
        PvpLeagueReadyEvent = 1118,
        ExchangeBoostersFail = 1119,
        PvpSendFormation = 1120,

        UpdateCommonInfo = 1121,
        PurchaseShopPack = 1122,
        PvpReceiveFormationEvent = 1123,
        PvpReadyToViewTime = 1124,
        PvpStartViewEvent = 1125,
        EndViewPvpTime = 1126,
        PvpGetMatchResult = 1127,

        ChangeKickerNumber = 1128,

        PvpMessage = 1129,
        PvpMessageEvent = 1130,
        UpdateInjury = 1131,

        /// <summary>
        /// BuildBuilding through ComplexPartLevelChange occupy 1132 to 1136.
        /// </summary>
        BuildBuilding = 1132,
        BuildComplexPart = 1133,
        BoostBuilding = 1134,
        BoostComplexPart = 1135,
        ComplexPartLevelChange = 1136,

        McTimeEnd = 1137,
        MakePayment = 1138,
        GetContractedPlayer = 1139,
        AssignUserRole = 1140,
        DebugKickers = 1141,
        GetFreeShopPack = 1142,
        FillTutorialBuildingResources = 1143,
        MedkitRefillEvent = 1144,
        SendAppsflyerData = 1145,

        PvpLeagueStartBotMatch = 1146,
        PvpLeagueStartTutorialMatch = 1147,
        PvpLeagueLeaveBotMatch = 1148,
        PvpTournamentFillBots = 1149,
        StartMatch = 1150,
        GetPvpTournamentRestore = 1151,

        DebugPvpRequest = 1152,

        WorldTournamentSchedule = 1153,
        WorldTournamentJoin = 1154,

        UpdateResourceList = 1155,
        TermsOfUse = 1156,
        AutoTechWin = 1157,

        GetOldUserGift = 1158,
        OldUserGiftEvent = 1159,

        KickerCardsUpdate = 1160,
        LogTutorialStep = 1161,
        SkipTutorial = 1162,
        /// <summary>
        /// 1163 is the highest value; a new event needs a number not already used here.
        /// </summary>
        LeaderboardsUpdate = 1163
    }
