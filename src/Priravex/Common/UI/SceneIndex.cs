namespace Priravex.Common.UI
{
    /// <summary>
    /// Build index of the scene where levels are chosen.
    /// </summary>
    public enum SceneIndex
    {
        LEVELSELECTION = 2
    }
}
