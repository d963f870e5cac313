namespace Priravex.Common.UI
{
    /// <summary>
    /// The lives pop-ups: ADD_LIVES offers the video, REMOVELIVES only the refill. Each value is the
    /// PopUpType number of the pop-up it names.
    /// </summary>
    public enum PopUpTypeE
    {
        ADD_LIVES = (int)PopUpType.FillLivesVideo,
        REMOVELIVES = (int)PopUpType.FillLives
    }
}
