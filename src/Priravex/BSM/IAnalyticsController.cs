/*
 * Analytics controller contract with a single Init call for setting itself up.
 */
namespace Priravex.BSM {
    public interface IAnalyticsController
    {
        void Init();
    }
}
