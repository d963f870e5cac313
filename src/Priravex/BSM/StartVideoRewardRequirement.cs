/*
 * Has the single member None, valued zero.
 */
namespace Priravex.BSM
{
    public enum StartVideoRewardRequirement
    {
        None
    }
}
