namespace Priravex.Common.UI
{
    /// <summary>
    /// Scenes of other games that the pause pop-up checks for; none is in this game's build.
    /// </summary>
    public enum SceneId
    {
        RoulleteContainer,
        OpenWorld2
    }
}
