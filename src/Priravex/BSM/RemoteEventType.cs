/*
 * Two remote event kinds; StreakChallengeRecipe is zero and so the default.
 */
namespace Priravex.BSM
{
    public enum RemoteEventType
    {
        StreakChallengeRecipe,
        Saga
    }
}
