/*
 * Analytics event listener contract with a single Init call for setting itself up.
 */
namespace Priravex.BSM {
    public interface IAnalyticsEventListener
{
        void Init();
    }
}
