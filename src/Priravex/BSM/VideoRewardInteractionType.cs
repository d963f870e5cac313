/*
 * Video reward interaction outcomes with fixed ints: Show 0, Completed 1, Skipped 2, Failed 3.
 */
namespace Priravex.BSM
{
    public enum VideoRewardInteractionType
    {
        Show = 0,
        Completed = 1,
        Skipped = 2,
        Failed = 3,
    }
}
