namespace Priravex.Common.UI
{
    /// <summary>
    /// Lives pop-ups: with the video that refills them, or without; each value is its PopUpType number.
    /// </summary>
    public enum PopUpTypeE
    {
        ADD_LIVES = (int)PopUpType.FillLivesVideo,
        REMOVELIVES = (int)PopUpType.FillLives
    }
}
