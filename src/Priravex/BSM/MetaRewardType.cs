/*
 * Reward types numbered explicitly. None is -1, so default(MetaRewardType) is Default, not None.
 */
namespace Priravex.BSM
{
    public enum MetaRewardType : int
    {
        Default = 0,
        Tutorial = 1,
        Bronze = 2,
        Silver = 3,
        Gold = 4,
        BigChestTier01 = 5,
        BigChestTier02 = 6,
        BigChestTier03 = 7,
        None = -1
    }
}
