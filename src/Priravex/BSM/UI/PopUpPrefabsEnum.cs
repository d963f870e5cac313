using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
    /// <summary>
    /// Pop-ups the daily challenge button opens when coins or lives are missing; each value is its
    /// PopUpType number.
    /// </summary>
    public enum PopUpPrefabsEnum
    {
        NotSoftCoins = (int)PopUpType.NotEnoughCoins,
        FillLives = (int)PopUpType.FillLivesVideo,
        NotLives = (int)PopUpType.FillLives
    }
}
