/*
 * Abstract factory that creates game modes by integer id under a container transform. Subclasses
 * decide which ids exist and how each one is instantiated.
 */
using UnityEngine;

namespace Priravex.Common
{
	public abstract class GameModeFactory<T> : MonoBehaviour where T : GameMode
	{
		#region Properties

		public Transform GameModesContainer;

		#endregion

		#region Methods

		#region IMonoBehaviour implementation

		public bool IsInitialized { get; protected set; }

		public virtual void Init(bool forceInit = false)
		{
			if (!IsInitialized || forceInit)
			{
				IsInitialized = true;
				InitActions();
			}
		}

		#endregion

		protected virtual void InitActions()
		{
			LoadGameModeContainer();
		}

		protected virtual void LoadGameModeContainer()
		{
			if (GameModesContainer == null)
			{
				// Defaults to this object's transform when none is assigned in the Inspector.
				GameModesContainer = this.transform;
			}
		}

		public virtual void ClearGameModeContainer()
		{
			if (GameModesContainer != null)
			{
				int childCount = GameModesContainer.childCount;
				if (childCount > 0)
				{
					// Destroy is deferred to the end of the frame, so children keep their indices
					// and the cached count stays valid during the loop.
					for (int i = 0; i < childCount; i++)
					{
						Destroy(GameModesContainer.GetChild(i).gameObject);
					}
				}
			}
		}

		public virtual T CreateGameMode(int gameModeId)
		{
			T ret = null;

			// InstantiateGameMode is reached only for ids that HasGameMode accepts; any other id
			// returns null.
			if (HasGameMode(gameModeId))
			{
				ret = InstantiateGameMode(gameModeId);
			}

			return ret;
		}

		public abstract bool HasGameMode(int gameModeId);
		public abstract T InstantiateGameMode(int gameModeId);

		#endregion
	}
}
