/*
 * Event states: None by default, then Active, Completed or Previous.
 */
namespace Priravex.Common.UI
{
    public enum EventState
    {
        None,
        Active,
        Completed,
        Previous
    }
}
