/*
 * AddStarsVideoRewardRequisites cases run from None (zero) through one, two and three stars earned
 * to MainMenu.
 */
namespace Priravex.BSM
{
    public enum AddStarsVideoRewardRequisites
    {
        None,
        OneStarEarn,
        TwoStarsEarn,
        ThreeStarsEarn,
        MainMenu,
    }
}
