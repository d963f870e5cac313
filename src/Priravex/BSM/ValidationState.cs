/*
 * Validation outcomes with None at zero, followed by Valid, Invalid and Problem.
 */
namespace Priravex.BSM
{
    public enum ValidationState
    {
        None,        
        Valid,
        Invalid,
        Problem,
    }
}
