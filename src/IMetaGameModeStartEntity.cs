/*
 * Declares read, add, replace and remove access to a meta game mode start component keyed by a
 * string id.
 */
using Entitas;
using Priravex.BSM;

public interface IMetaGameModeStartEntity
{
	MetaGameModeStartComponent metaGameModeStart { get; }
	bool hasMetaGameModeStart { get; }
	void AddMetaGameModeStart(string newGameModeId);
	void ReplaceMetaGameModeStart(string newGameModeId);
	void RemoveMetaGameModeStart();
}
