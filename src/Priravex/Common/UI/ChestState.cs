/*
 * Chest states: Locked at zero, then Ready, InProgress and Opening.
 */
namespace Priravex.Common.UI
{
    public enum ChestState
    {
        Locked,
        Ready,
        InProgress,
        Opening
    }
}
