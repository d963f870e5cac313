/*
 * Holds the running game mode and switches between modes through a GameModeFactory. If no factory
 * or mode is set, Init finds them in the scene. ChangeGameMode finishes the current mode, asks the
 * factory for the new one, and starts it.
 */
namespace Priravex.Common
{
	public class GameManager<T> : Manager where T : GameMode
	{
		#region Properties

		public T CurrentGameMode { get; protected set; }
		public GameModeFactory<T> GameModeFactory { get; protected set; }

		#endregion

		#region Methods

		protected override void InitActions(bool forceInit)
		{
			// The factory is loaded first because ChangeGameMode calls into it.
			LoadGameModeFactory();
			LoadCurrentGameMode();
		}

		protected virtual void LoadGameModeFactory()
		{
			if (this.GameModeFactory == null)
			{
				this.GameModeFactory = FindObjectOfType<GameModeFactory<T>>() as GameModeFactory<T>;
			}
		}

		protected virtual void LoadCurrentGameMode()
		{
			if (CurrentGameMode == null)
			{
				CurrentGameMode = FindObjectOfType<T>() as T;
			}
		}

		public virtual void ChangeGameMode(int newGameModeId)
		{
			// Example: with mode 2 running, ChangeGameMode(2) does nothing. ChangeGameMode(5), for
			// an id the factory lacks, finishes mode 2 and leaves CurrentGameMode null.
			if ((CurrentGameMode == null) || (CurrentGameMode.Id != newGameModeId))
			{
				FinishCurrentGameMode();
				CurrentGameMode = this.GameModeFactory.CreateGameMode(newGameModeId);
				if (CurrentGameMode != null)
				{
					CurrentGameMode.StartGameMode();
				}
			}
		}

		public virtual void StartCurrentGameMode()
		{
			if (CurrentGameMode != null)
			{
				CurrentGameMode.StartGameMode();
			}
		}

		public virtual void FinishCurrentGameMode()
		{
			if (CurrentGameMode != null)
			{
				CurrentGameMode.FinishGameMode();
			}
		}

		#endregion
	}
}
