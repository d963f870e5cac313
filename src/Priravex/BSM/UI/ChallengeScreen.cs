/*
 * Screens of the challenge UI, with ChallengeList at zero as the default.
 */
namespace Priravex.BSM.UI
{
    public enum ChallengeScreen
    {
        ChallengeList,
        DailyChallenge,
        Event,
        ThreeStars
    }
}
