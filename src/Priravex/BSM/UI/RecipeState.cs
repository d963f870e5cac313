/*
 * Recipe UI states; Locked is zero, so an unset recipe reads as Locked.
 */
namespace Priravex.BSM.UI
{
    public enum RecipeState
    {
        Locked,
        Unlocked,
        ReadyToUnlock,
        NewAdded,
        InProgress
    }
}
