namespace Priravex.Common.UI
{
    /// <summary>
    /// Pop-ups named by prefab; each value is the PopUpType number of the pop-up it names. FillLives
    /// offers the video, NotLives only the refill.
    /// </summary>
    public enum PopUpPrefabsEnum
    {
        FillLives = (int)PopUpType.FillLivesVideo,
        NotLives = (int)PopUpType.FillLives,
        NotSoftCoins = (int)PopUpType.NotEnoughCoins
    }
}
