/*
 * GameMode with empty controller hooks that skip the base versions, so no controllers are loaded
 * or initialized through them.
 */
namespace TelleFen.Editor
{
    using UnityEngine;
    using Priravex.Common;
    using Priravex.Common.Data;

    public class EditorGameMode : GameMode
    {
        public EditorGameMode()
        {
        }

        protected override void LoadControllers()
        {
        }

        protected override void InitControllers()
        {
        }
    }
}
