/*
 * Level contract. It loads LevelJson by id or as the current level, and creates level, board, win
 * condition and lose condition entities. It also reads condition data and the current level's
 * active win conditions.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public interface ILevelService
    {
        GameEntity CreateLevel(LevelJson levelJson, IViewController viewController);
        GameEntity CreateCurrentLevelBoard(string currentBoardId);
        /// <summary>
        /// Win conditions take a board id and an isActive flag defaulting to false; lose conditions
        /// take only data and an amount.
        /// </summary>
        GameEntity CreateWinCondition(WinConditionData data, int amount, string boardId, bool isActive = false);
        GameEntity CreateLoseCondition(LoseConditionData data, int amount);
        GameEntity GetNewLevelEntity(LevelJson level);
        LevelJson GetLevelJson(string levelId);
        LevelJson GetCurrentLevelJson();
        string GetCurrentLevelId();
        void SetCurrentLevelJson(LevelJson level);
        WinConditionData GetWinConditionData(string id);
        LoseConditionData GetLoseConditionData(string id);
        List<WinConditionData> GetCurrentLevelActiveWinConditions();
    }
}
