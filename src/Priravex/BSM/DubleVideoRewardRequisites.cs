/*
 * Doubling video reward cases, split into all-rewards and star-mission variants, with None as
 * zero.
 */
namespace Priravex.BSM
{
    public enum DubleVideoRewardRequisites
    {
        None,
        AllRewardsDouble,
        AllRewardsDoubleCoins,
        StarMissionDoubleCoins,
        StarMissionDoubleReward
    }
}
