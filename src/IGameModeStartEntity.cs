/*
 * Declares read, add, replace and remove access to a game mode start component keyed by a string
 * id.
 */
using Entitas;
using TelleFen;

public interface IGameModeStartEntity
{
	GameModeStartComponent gameModeStart { get; }
	bool hasGameModeStart { get; }
	void AddGameModeStart(string newGameModeId);
	void ReplaceGameModeStart(string newGameModeId);
	void RemoveGameModeStart();
}
