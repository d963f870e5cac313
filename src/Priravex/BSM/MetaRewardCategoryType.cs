/*
 * Reward categories; None is zero, so an unset value reads as None.
 */
namespace Priravex.BSM
{
    public enum MetaRewardCategoryType
    {
        None,
        Experience,
        Saga
    }
}
