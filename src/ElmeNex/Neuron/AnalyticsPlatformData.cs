namespace ElmeNex.Neuron
{
    /// <summary>
    /// One analytics backend's id for the player, kept in the analyticsIDsJson list of the Neuron record.
    /// </summary>
    [System.Serializable]
    public class AnalyticsPlatformData
    {
        public AnalyticsPlatform platform;
        public string id;
    }
}
