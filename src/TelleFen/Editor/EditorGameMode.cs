namespace TelleFen.Editor
{
    using UnityEngine;
    using Common;
    using Common.Data;
    using Priravex.Common.Settings;

    /// <summary>
    /// Game mode for editor use; it adds nothing to GameMode.
    /// </summary>
    public class EditorGameMode : GameMode
    {
        public EditorGameMode()
        {
        }
    }
}
