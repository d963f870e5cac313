namespace Priravex.Common.UI
{
    /// <summary>
    /// Pop-ups opened from stories, rewards and the store; each value is its PopUpType number.
    /// </summary>
    public enum UIPopUpType
    {
        MISSIONS_POPUP = (int)PopUpType.Missions,
        VIDEO_REWARD = (int)PopUpType.DoubleReward,
        PRODUCT_COLLECTED_POPUP = (int)PopUpType.OpenReward,
        LEVEL_INFO_POPUP = (int)PopUpType.LevelInfo,
        RECIPE_BOOK_POPUP = (int)PopUpType.RecipeBook,
        CHALLENGE_PACK_POPUP = (int)PopUpType.ThanksForPurchase,
        RATE_APP_CONFIRMATION = (int)PopUpType.OpenReward,
        COMMENTS = (int)PopUpType.SendComment
    }
}
