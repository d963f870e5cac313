/*
 * Tracks an asynchronous operation's stage; NONE is the default zero, and INIT comes last with
 * value four.
 */
namespace ElmeNex.Neuron
{
    public enum AsyncOperationState
    {
        NONE,
        IN_PROGRESS,
        ERROR,
        SUCCESS,
        INIT
    }
}
