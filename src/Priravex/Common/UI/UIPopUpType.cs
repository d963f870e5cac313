namespace Priravex.Common.UI
{
    /// <summary>
    /// Older upper-case names of some pop-ups; each value is the PopUpType number of the pop-up it
    /// names.
    /// </summary>
    public enum UIPopUpType
    {
        MISSIONS_POPUP = (int)PopUpType.Missions,
        VIDEO_REWARD = (int)PopUpType.DoubleReward,
        PRODUCT_COLLECTED_POPUP = (int)PopUpType.OpenReward,
        LEVEL_INFO_POPUP = (int)PopUpType.LevelInfo,
        RECIPE_BOOK_POPUP = (int)PopUpType.RecipeBook,
        CHALLENGE_PACK_POPUP = (int)PopUpType.ThanksForPurchase,
        RATE_APP_CONFIRMATION = (int)PopUpType.RewardCollectSimple,
        COMMENTS = (int)PopUpType.SendComment
    }
}
