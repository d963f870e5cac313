/*
 * Implements ILevelService on top of the game context and the LevelManagerImpl singleton.
 * CreateLevel sets up the unique level entity with a view, a position and the level config.
 * CreateWinCondition and CreateLoseCondition build condition entities from data records and add a
 * type-specific component for each known type. The lookup methods pass straight through to
 * LevelManagerImpl, while GetCurrentLevelActiveWinConditions maps active win condition entities
 * back to their data records.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public class UnityLevelService : ILevelService
    {
        /// <summary>
        /// Both the whole Contexts and its game context are kept for use by subclasses.
        /// </summary>
        protected Contexts _contexts;
        protected GameContext _context;

        public UnityLevelService(Contexts contexts)
        {
            _contexts = contexts;
            _context = contexts.game;
        }

        #region ILevelService implementation

        /// <summary>
        /// ReplaceLevel creates the unique level entity or overwrites its Level component, and the
        /// two nulls fill the remaining level fields. The Add calls that follow throw if that
        /// entity already has View, Position or LevelConfig, so the entity must not have been set
        /// up before.
        /// </summary>
        public GameEntity CreateLevel(LevelJson levelJson, IViewController viewController)
        {
            // add the level main entity and set the id
            _context.ReplaceLevel(levelJson.id, LevelManagerImpl.instance.GetLevelBoardsId(levelJson.id), null, null);

            // The entity is read back after the replace, so the following Add calls target the
            // entity that now holds Level.
            var entity = _context.levelEntity;

            // add the level view controller
            entity.AddView(viewController);

            // The level root is always placed at the origin.
            entity.AddPosition(Vector3.zero);

            // add the level config (this contains all the references to stage, character, shooter, match config and power ups
            entity.AddLevelConfig(levelJson.levelConfig.stageId,
                                  levelJson.levelConfig.characterId, levelJson.levelConfig.shooterId,
                                  levelJson.levelConfig.matchConfigId, levelJson.levelConfig.totalMoves,
                                  levelJson.levelConfig.shooterPosition, levelJson.levelConfig.stagePosition,
                                  levelJson.levelConfig.winConditions, levelJson.levelConfig.loseConditions,
                                  levelJson.levelConfig.powerUps,levelJson.levelConfig.rechargablePowerUp);

            return entity;
        }

        /// <summary>
        /// Replace keeps a single current-board entity, and repeated calls only change its id.
        /// </summary>
        public GameEntity CreateCurrentLevelBoard(string currentBoardId){

            _context.ReplaceCurrentLevelBoard(currentBoardId);
            return _context.currentLevelBoardEntity;
        }

        /// <summary>
        /// Builds a win condition entity in this order: base id and type, amount, optional effect
        /// config, one type-specific component, active flag and board id. isActive defaults to
        /// false, and WinConditionCreateSystem passes true only for the current board. Types absent
        /// from the switch get no extra component.
        /// </summary>
        public GameEntity CreateWinCondition(WinConditionData data, int amount, string boardId, bool isActive = false)
        {
            // create the win condition entity
            var entity = _context.CreateEntity();

            // add the win condition base component (id , type)
            entity.AddWinCondition(data.id, data.type);

            // add the amount of the win condition
            entity.AddAmount(amount);

            // add the win condition effect config
            if(data.effectConfig != null ){
                // The effect config is added only when the data carries one.
                entity.AddWinConditionEffectConfig(data.effectConfig.winConditionId,
                                                data.effectConfig.stepEffectIds,
                                                data.effectConfig.completedEffectId,
                                                data.effectConfig.initializeEffectId,
                                                data.effectConfig.initializeCellEffectId);
            }

            // depending on the win condition type add the corresponding component
            switch (data.type)
            {
                // CollectTiles, MatchTiles and DestroyTiles each convert the data and copy its
                // tile types and colors into their own component.
                case WinConditionType.CollectTiles:
                    var collectData = data.ToCollectTilesWinConditionData();
                    entity.AddCollectTilesWinCondition(collectData.tileTypes, collectData.tileColors);
                    break;
                case WinConditionType.MatchTiles:
                    var matchTilesData = data.ToMatchTilesWinConditionData();
                    entity.AddMatchTilesWinCondition(matchTilesData.tileTypes, matchTilesData.tileColors);
                    break;
                // CleanBoard and ClearTopColumns are flag-only and read no extra data.
                case WinConditionType.CleanBoard:
                    entity.isCleanBoardWinCondition = true;
                    break;
                // ClearTopColumn stores the single column index to clear.
                case WinConditionType.ClearTopColumn:
                    var clearColumnData = data.ToClearColumnWinConditionData();
                    entity.AddClearColumnWinCondition(clearColumnData.columnIndex);
                    break;
                case WinConditionType.ClearTopColumns:
                    entity.isClearColumnsWinCondition = true;
                    break;
                // ListenTrigger stores the name of the trigger to listen for.
                case WinConditionType.ListenTrigger:
                    var listenTriggerData = data.ToListenTriggerWinConditionData();
                    entity.AddListenTriggerWinCondition(listenTriggerData.triggerName);
                    break;
                case WinConditionType.DestroyTiles:
                    var destroyTilesData = data.ToDestroyTilesWinConditionData();
                    entity.AddDestroyTilesWinCondition(destroyTilesData.tileTypes, destroyTilesData.tileColors);
                    break;
            }

            // set the active state of the win condition
            entity.isActive = isActive;

            //add the board id
            entity.AddBoardId(boardId);

            // The returned entity already carries its board id and active state.
            return entity;
        }

        /// <summary>
        /// Has the same shape as CreateWinCondition but sets no active flag or board id. Moves is
        /// the only type that adds a flag; any other type adds nothing extra.
        /// </summary>
        public GameEntity CreateLoseCondition(LoseConditionData data, int amount)
        {
            // create the lose condition entity
            var entity = _context.CreateEntity();

            // add the lose condition base component (id , type)
            entity.AddLoseCondition(data.id, data.type);

            // add the amount of the lose condition
            entity.AddAmount(amount);

            // add the lose condition effect config
            if(data.effectConfig != null){
                entity.AddLoseConditionEffectConfig(data.effectConfig.loseConditionId,
                                                data.effectConfig.stepEffectId,
                                                data.effectConfig.completedEffectId);
            }

            // depending on the lose condition type add the corresponding component
            switch (data.type)
            {
                case LoseConditionType.Moves:
                    entity.isMovesLoseCondition = true;
                    break;
            }

            return entity;
        }

        public GameEntity GetNewLevelEntity(LevelJson level)
        {
            // Delegates with null as the second argument.
            return LevelManagerImpl.instance.GetNewLevelEntity(level, null);
        }

        public LevelJson GetLevelJson(string levelId)
        {
            // Delegates with false as the second argument.
            return LevelManagerImpl.instance.GetLevelJson(levelId, false);
        }

        public LevelJson GetCurrentLevelJson()
        {
            return LevelManagerImpl.instance.GetCurrentLevelJson();
        }

        /// <summary>
        /// Pure delegation, like the other lookups that follow.
        /// </summary>
        public string GetCurrentLevelId(){
            return LevelManagerImpl.instance.GetCurrentLevelId();
        }

        public void SetCurrentLevelJson(LevelJson level)
        {
            LevelManagerImpl.instance.SetCurrentLevelJson(level);
        }

        public WinConditionData GetWinConditionData(string id)
        {
            return LevelManagerImpl.instance.GetWinConditionData(id);
        }

        public LoseConditionData GetLoseConditionData(string id)
        {
            return LevelManagerImpl.instance.GetLoseConditionData(id);
        }

        /// <summary>
        /// Collects the data record of each entity that has both WinCondition and Active, reading
        /// the shared Contexts instance rather than the one given to the constructor. Entities with
        /// an empty id or with no data found are skipped, and an empty list, never null, comes back
        /// when nothing matches.
        /// </summary>
        public List<WinConditionData> GetCurrentLevelActiveWinConditions()
        {
            var winConditionDataList = new List<WinConditionData>();

            var winConditionsGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active));
            if (winConditionsGroup != null && winConditionsGroup.count > 0)
            {
                foreach (var winConditionEntity in winConditionsGroup)
                {
                    if (winConditionEntity != null && winConditionEntity.hasWinCondition)
                    {
                        var winConditionId = winConditionEntity.winCondition.id;
                        if (!string.IsNullOrEmpty(winConditionId))
                        {
                            var winConditionData = GetWinConditionData(winConditionId);
                            // An id with no matching data is dropped silently, so the list can be
                            // shorter than the group.
                            if (winConditionData != null)
                            {
                                winConditionDataList.Add(winConditionData);
                            }
                        }
                    }
                }
            }

            // The order follows the group's iteration order.
            return winConditionDataList;
        }

        #endregion
    }
}
