/*
 * Main UI sections: Home at zero, then Store, Challenge, Social and Saga.
 */
namespace Priravex.Common.UI
{
    public enum SectionName
    {
        Home,
        Store,
        Challenge,
        Social,
        Saga
    }
}
