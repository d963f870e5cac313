/*
 * Play button states: ReadyToChange (zero), Changing and ReadyToPlay.
 */
namespace Priravex.Common.UI
{
    public enum PlayButtonState
    {
        ReadyToChange,
        Changing,
        ReadyToPlay
    }
}
