/*
 * States of a map base: None by default, then Ready, Completed or Locked.
 */
namespace Priravex.BSM
{
    public enum MapBaseState
    {
        None,
        Ready,
        Completed,
        Locked
    }
}
