/*
 * In-game notification kinds, from resource count changes to player placement and drag results,
 * with None as 0.
 */
namespace GameLogic
{
    public enum InGameEvent
    {
        /// <summary>
        /// Values are implicit, so inserting or reordering members renumbers every later one, e.g.
        /// MoneyCountChange is 1 and PlayerAvatarDragBegin is 35.
        /// </summary>
        None,
        MoneyCountChange,
        XpCountChange,
        BoostCountChange,

        ManagerXpCountChange,
        UnionPointsCountChange,
        PvpRatingCountChange,
        EloChange,
        MedKitChange,
        ManagerLevelChange,

        QuestsUpdate,
        ManagerRankPointsChange,
        ManagerRankLevelChange,
        VipRankChange,
        VipLevelChange,

        NewOrCompletedQuestsCountUpdate,
        ComplexShowBubbleStateChanged,
        ComplexResourceCountChanged,
        MainScreenShown,
        MainScreenHide,

        ContractsCountChange,
        ColorSelected,
        FormStyleSelected,
        UpdateNotificationIcon,
        PromoFinished,

        InappPurchaseSucceeded,
        TopProChange,
        GiftTimeEnd,
        PlayerPlacedByDoubleClick,
        PlayerRemovedByDoubleClick,

        PlayerFailedToBePlacedOnFieldByDrag,
        PlayerFailedToBePlacedOnFieldByDoubleClick,
        PlayerMovedBackToPlayerCell,
        PlayerPlacedOrSwappedOnField,
        PlayerPlacedOrSwappedOnRoles,
        PlayerAvatarDragBegin
    }
}
