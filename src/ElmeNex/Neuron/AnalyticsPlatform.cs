/*
 * Picks one of three analytics platforms; DeltaDNA is zero and so the default value.
 */
namespace ElmeNex.Neuron
{
    public enum AnalyticsPlatform
    {
        DeltaDNA,
        GameAnalytics,
        Swrve
    }
}
