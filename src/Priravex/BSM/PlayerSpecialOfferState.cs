/*
 * States of a special offer: Default at zero, then Active, Shown, Cancelled and Bought.
 */
namespace Priravex.BSM
{
    public enum PlayerSpecialOfferState
    {
        Default,
        Active,
        Shown,
        Cancelled,
        Bought
    }
}
