/*
 * UI counter kinds. Gems, Coins and Unlock reuse the values of HardCoin, SoftCoin and Progression,
 * so each pair compares as equal.
 */
namespace Priravex.Common.UI
{
    public enum UICounterType
    {
        None,
        SoftCoin,
        HardCoin,
        Progression,
        Text,
        Time,
        Stars,
        Gems = HardCoin,
        Coins = SoftCoin,
        Unlock = Progression,
    }
}
