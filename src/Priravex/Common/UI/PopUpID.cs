namespace Priravex.Common.UI
{
    /// <summary>
    /// Pop-ups opened from the welcome, story and tutorial screens; each value is its PopUpType number.
    /// </summary>
    public enum PopUpID
    {
        RecipeBook = (int)PopUpType.RecipeBook,
        PopUp_LevelInfo = (int)PopUpType.LevelInfo,
        RewardLoginFacebook = (int)PopUpType.Login,
        Settings = (int)PopUpType.Settings,
        TweakerManager = (int)PopUpType.Tweaks
    }
}
