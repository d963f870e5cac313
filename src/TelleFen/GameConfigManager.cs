/*
 * Exposes configuration lookups as a singleton manager. GameConfigManager only supplies the
 * Singleton type, and GameConfigManagerImpl is the shared object. Its controller hooks just call
 * the base class, and its one service forwards a config id to DataManager.
 */
using Newtonsoft.Json;
using UnityEngine;
using Priravex.BSM;

namespace TelleFen
{
    public class GameConfigManager : Singleton<GameConfigManagerImpl>
    {
        public GameConfigManager()
        {

        }
    }

    public class GameConfigManagerImpl : Priravex.Common.Manager
    {
        /// <summary>
        /// Every access goes through Singleton&lt;GameConfigManagerImpl&gt;, so all callers reach
        /// the same object.
        /// </summary>
        public static GameConfigManagerImpl instance { get { return Singleton<GameConfigManagerImpl>.instance; } }

        public GameConfigManagerImpl()
        {

        }

        protected override void LoadControllers()
        {
            base.LoadControllers();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
        }

        //Service functions
        public GameConfigData GetGameConfigData(string configId)
        {
            // The manager keeps no cache. Each call asks DataManager again, and the result for an
            // unknown id is whatever DataManager returns.
            return DataManager.instance.GetGameConfigData(configId);
        }
    }
}
