/*
 * Turns win-condition rows of the game database into WinConditionData objects. Convert first has
 * Create build the subclass that the row's type asks for. For some types, Create fills tile types
 * and colors or a trigger name from that type's own table, using the row with the same key.
 * Convert then copies the common text fields and attaches an effect config found by that key.
 * GetById, GetValues and GetIds read the main win-condition table and return null while gameDB is
 * null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// Each condition type has its own data class; its tiles come from the type table row with the same
    /// key.
    /// </summary>
    public class WinConditionDataController : DataController<WinConditionData, ZalvaNex.WinCondition>
    {
        WinConditionData Create(ZalvaNex.WinCondition dbData)
        {
            WinConditionData data = null;
            // An unknown type falls back to the base WinConditionData, so Convert always has an
            // object to fill.
            switch (dbData.typeVal)
            {
                case WinConditionType.CollectTiles:
                    ZalvaNex.WinConditionCollectTiles collect;
                    CollectTilesWinConditionData collectData = new CollectTilesWinConditionData();
                    // The detail row shares the condition's key. A missing row is not an error:
                    // the data just keeps its defaults.
                    if (gameDB.WinConditionCollectTilesTable.TryGetByKey(dbData.Name, out collect))
                    {
                        collectData.tileTypes = collect.tileTypesVal;
                        collectData.tileColors = collect.tileColorsVal;
                    }
                    data = collectData;
                    break;
                case WinConditionType.MatchTiles:
                    ZalvaNex.WinConditionMatchTiles match;
                    MatchTilesWinConditionData matchData = new MatchTilesWinConditionData();
                    // With no detail row, the MatchTiles data keeps the empty lists it is created
                    // with.
                    if (gameDB.WinConditionMatchTilesTable.TryGetByKey(dbData.Name, out match))
                    {
                        matchData.tileTypes = match.tileTypesVal;
                        matchData.tileColors = match.tileColorsVal;
                    }
                    data = matchData;
                    break;
                case WinConditionType.DestroyTiles:
                    ZalvaNex.WinConditionDestroyTiles destroy;
                    DestroyTilesWinConditionData destroyData = new DestroyTilesWinConditionData();
                    if (gameDB.WinConditionDestroyTilesTable.TryGetByKey(dbData.Name, out destroy))
                    {
                        destroyData.tileTypes = destroy.tileTypesVal;
                        destroyData.tileColors = destroy.tileColorsVal;
                    }
                    data = destroyData;
                    break;
                case WinConditionType.ListenTrigger:
                    ZalvaNex.WinConditionListenTrigger listen;
                    ListenTriggerWinConditionData listenData = new ListenTriggerWinConditionData();
                    if (gameDB.WinConditionListenTriggerTable.TryGetByKey(dbData.Name, out listen))
                    {
                        // Only the trigger name is read for this type.
                        listenData.triggerName = listen.triggerVal;
                    }
                    data = listenData;
                    break;
                // These three types read no detail table; their data starts with its defaults.
                case WinConditionType.CleanBoard:
                    data = new CleanBoardWinConditionData();
                    break;
                case WinConditionType.ClearTopColumn:
                    data = new ClearColumnWinConditionData();
                    break;
                case WinConditionType.ClearTopColumns:
                    data = new ClearColumnsWinConditionData();
                    break;
                default:
                    data = new WinConditionData();
                    break;
            }
            return data;
        }

        public override WinConditionData Convert(ZalvaNex.WinCondition dbData)
        {
            WinConditionData data = null;
            if (dbData != null)
            {
                // Create runs first because it picks the runtime type; the common fields are then
                // set on that instance.
                data = Create(dbData);
                data.id = dbData.Name;
                data.type = dbData.typeVal;
                data.description = dbData.descriptionVal;
                data.uncompletedText = dbData.uncompleted_messageVal;
                data.uiControllerPath = dbData.uiControllerPathVal;
                data.uiLevelInfoControllerPath = dbData.uiLevelInfoControllerPathVal;
                ZalvaNex.WinConditionEffectConfig effectConfig;
                // The effect config is optional: without a row under the same key, effectConfig
                // stays null.
                if (gameDB.WinConditionEffectConfigTable.TryGetByKey(dbData.Name, out effectConfig))
                {
                    data.effectConfig = new WinConditionEffectConfigData
                    {
                        winConditionId = dbData.Name,
                        stepEffectIds = effectConfig.stepEffectIdsKeyVal,
                        completedEffectId = effectConfig.completedEffectIdKeyVal,
                    };
                }
            }
            return data;
        }

        public override ZalvaNex.WinCondition GetById(string id)
        {
            ZalvaNex.WinCondition row = null;
            if (gameDB != null)
            {
                gameDB.WinConditionTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<WinConditionData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.WinConditionTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.WinConditionTable.GetRows()) : null;
        }

        protected override void AddExtraData(WinConditionData data)
        {
        }
    }
}
