namespace Priravex.BSM
{
    /// <summary>
    /// Static access point for VideoRewardManagerImpl through the Singleton base.
    /// </summary>
    public class VideoRewardManager : Singleton<VideoRewardManagerImpl>
    {
    }
}
