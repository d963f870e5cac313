/*
 * Requirement cases for a retry video reward: None (zero) or FirstLevelLose.
 */
namespace Priravex.BSM
{
    public enum RetryVideoRewardRequirement
    {
        None,
        FirstLevelLose
    }
}
