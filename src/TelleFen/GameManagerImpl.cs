/*
 * This manager finds the scene's GameMode on first access and caches it, returning it either as a
 * GameMode or, when it is one, as a GameplayGameMode.
 */
using UnityEngine;
using Priravex.Common;
using Priravex.BSM;

namespace TelleFen
{
	public class GameManagerImpl : Manager
	{
		public static GameManagerImpl instance { get { return Singleton<GameManagerImpl>.instance; } }
		public static GameManagerImpl Instance { get { return instance; } }
		private GameMode _gameMode;

		public GameManagerImpl()
		{
		}

		public GameMode CurrentGameMode
		{
			get
			{
				// Unity's overloaded null check treats a destroyed GameMode as null, so after a
				// scene change the next access searches again.
				if (_gameMode == null)
				{
					_gameMode = GameObject.FindObjectOfType<GameMode>();
				}
				return _gameMode;
			}
		}

		public GameplayGameMode CurrentGameplayGameMode
		{
			get
			{
				if (_gameMode == null)
				{
					_gameMode = GameObject.FindObjectOfType<GameMode>();
				}
				// Returns null when no GameMode exists or when it is a different kind.
				if (_gameMode != null && _gameMode is GameplayGameMode)
				{
					return (GameplayGameMode)_gameMode;
				}
				return null;
			}
		}
	}
}
