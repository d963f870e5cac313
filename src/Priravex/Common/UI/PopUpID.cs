namespace Priravex.Common.UI
{
    /// <summary>
    /// Older names of some pop-ups; each value is the PopUpType number of the pop-up it names.
    /// </summary>
    public enum PopUpID
    {
        PopUp_LevelInfo = (int)PopUpType.LevelInfo,
        RecipeBook = (int)PopUpType.RecipeBook,
        RewardLoginFacebook = (int)PopUpType.Login,
        Settings = (int)PopUpType.Settings,
        TweakerManager = (int)PopUpType.Tweaks
    }
}
