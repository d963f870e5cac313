/*
 * Ways a daily challenge can be priced, with None at zero as the unset default.
 */
namespace Priravex.BSM
{
    public enum DailyChallengePriceType
    {
        None,
        Free,
        Video,
        SoftCoins
    }
}
