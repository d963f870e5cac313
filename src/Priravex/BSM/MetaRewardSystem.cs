/*
 * Reward systems with explicit int values zero to eight, so stored numbers stay fixed even if
 * members are reordered.
 */
namespace Priravex.BSM
{
    public enum MetaRewardSystem : int
    {
        Default = 0,
        Star = 1,
        Quest = 2,
        Saga = 3,
        Challenge = 4,
        LevelUp = 5,
        Ranking = 6,
        Event = 7,
        StarEvent =8
    }
}
