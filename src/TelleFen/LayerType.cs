/*
 * Board layer kinds; None is zero, so default(LayerType) is None.
 */
namespace TelleFen
{
    public enum LayerType { None, Hidden, Blocker, Hook, MovesCountDown, Golem }
}
