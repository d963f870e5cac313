/*
 * A singleton wrapper over MetaGameManagerImpl, which lazily finds the scene's GameMode and
 * exposes it both as a GameMode and as a MetaGameGameMode.
 */
using Priravex.Common;
using UnityEngine;

namespace Priravex.BSM
{
    public class MetaGameManager : Singleton<MetaGameManagerImpl>
    {
    }

    public class MetaGameManagerImpl : Manager
    {
        public static MetaGameManagerImpl instance { get { return Singleton<MetaGameManagerImpl>.instance; } }
        #region Properties
        /// <summary>
        /// Cached after the first successful lookup; a missing or destroyed object compares equal
        /// to null in Unity, so either property searches the scene again.
        /// </summary>
        private GameMode _gameMode;

        public GameMode CurrentGameMode
        {
            get
            {
                if (_gameMode == null)
                {
                    _gameMode = GameObject.FindObjectOfType<GameMode>();
                }

                return _gameMode;
            }
        }

        public MetaGameGameMode CurrentMetaGameGameMode
        {
            get
            {
                if (_gameMode == null)
                {
                    _gameMode = GameObject.FindObjectOfType<GameMode>();
                }

                // Returns null when no GameMode is found or the one found is not a
                // MetaGameGameMode.
                if (_gameMode != null && _gameMode is MetaGameGameMode)
                {
                    return (MetaGameGameMode)_gameMode;
                }
                return null;
            }
        }
        #endregion

        #region Methods
        public void ForceStartGameMode()
        {
            // Needs a MetaGameGameMode in the scene; otherwise the property yields null and this
            // call throws a NullReferenceException.
            CurrentMetaGameGameMode.ForceStartGameMode();
        }
        #endregion
    }
}
