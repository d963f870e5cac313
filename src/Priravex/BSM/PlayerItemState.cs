/*
 * Lifecycle of a player item, from Locked through the upgrade states; None is zero.
 */
namespace Priravex.BSM
{
    public enum PlayerItemState
    {
        None,
        Locked,
        Unlocked,
        Upgradable,
        Upgrading,
        Upgraded,
        WaitingForUpgrade
    }
}
