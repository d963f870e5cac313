/*
 * Converts Tile rows of the game database into TileData. The subclass is chosen by looking the
 * tile's name up in each special-tile table in turn, and the fields common to all tiles are filled
 * in afterwards. Effect and damage settings by source come from full scans of
 * TileEffectDamageBySourceTable and TileDamageBySourceTable, matched on the tile id. Sound config
 * is converted by a TileSoundConfigDataController that this controller owns. Create and
 * CreateEffectConfig read gameDB with no null check, so Convert relies on a loaded database, while
 * GetById, GetValues and GetIds return null without one.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// A special tile has a row with its own key in the table of its kind (TileExplosive, TileButterfly
    /// ...), which picks the TileData subclass.
    /// </summary>
    public class TileDataController : DataController<TileData, ZalvaNex.Tile>
    {
        /// <summary>
        /// One sound controller per tile controller, reused for every tile whose row has a sound
        /// config.
        /// </summary>
        readonly TileSoundConfigDataController soundConfigController = new TileSoundConfigDataController();

        /// <summary>
        /// Tables are tried in a fixed order and the first hit wins, so a name present in both
        /// TileExplosive and TileButterfly gives ExplosiveTileData; a name found in none gives a
        /// plain TileData.
        /// </summary>
        TileData Create(string id)
        {
            ZalvaNex.TileExplosive explosive;
            ZalvaNex.TileButterfly butterfly;
            ZalvaNex.TileChange change;
            ZalvaNex.TileDestroyColor destroyColor;
            ZalvaNex.TileDestroyDirectional directional;
            ZalvaNex.TileDestroyLine line;
            ZalvaNex.TileDestroyVerticalLine verticalLine;
            ZalvaNex.TileMimetic mimetic;
            ZalvaNex.TileMoreLess moreLess;
            ZalvaNex.TileAddMoves addMoves;
            // Every lookup uses the tile's row name as its key, the same name Convert later stores
            // as id.
            if (gameDB.TileExplosiveTable.TryGetByKey(id, out explosive))
            {
                return new ExplosiveTileData { range = explosive.rangeVal, delay = explosive.delayVal, damage = explosive.damageVal };
            }
            if (gameDB.TileButterflyTable.TryGetByKey(id, out butterfly))
            {
                return new ButterflyTileData { range = butterfly.rangeVal, delay = butterfly.delayVal, damage = butterfly.damageVal, specialEffectId = butterfly.specialEffectKeyVal };
            }
            if (gameDB.TileChangeTable.TryGetByKey(id, out change))
            {
                return new ChangeTileData
                {
                    range = change.rangeVal,
                    amplitudeFactor = change.amplitudeFactorVal,
                    switchTime = change.switchTimeVal,
                    amplitudeReduction = change.amplitudeReductionVal,
                    delay = change.delayVal,
                    delayToStart = change.delayToStartVal,
                    changeToType = change.changeToTypeVal,
                    changeToColor = change.changeToColorVal,
                };
            }
            if (gameDB.TileDestroyColorTable.TryGetByKey(id, out destroyColor))
            {
                return new DestroyColorTileData { delay = destroyColor.delayVal, damage = destroyColor.damageVal, delayOffset = destroyColor.delayOffsetVal, specialEffectId = destroyColor.specialEffectKeyVal };
            }
            if (gameDB.TileDestroyDirectionalTable.TryGetByKey(id, out directional))
            {
                // initialDirection and each entry of directions go through
                // DirectionDataController.Create; ConvertAll is called on directionsVal directly,
                // so a directional tile's row has to carry a directions list.
                DestroyDirectionalLineTileData data = new DestroyDirectionalLineTileData { delay = directional.delayVal, damage = directional.damageVal, changeDirection = directional.changeDirectionVal };
                data.initialDirection = DirectionDataController.Create(directional.initialDirectionVal);
                data.directions = directional.directionsVal.ConvertAll(DirectionDataController.Create);
                return data;
            }
            if (gameDB.TileDestroyLineTable.TryGetByKey(id, out line))
            {
                // A line tile clears its whole row: range -1 (GameBoard.GetRowNeighboursPositions).
                return new DestroyLineTileData { delay = line.delayVal, damage = line.damageVal, range = -1 };
            }
            if (gameDB.TileDestroyVerticalLineTable.TryGetByKey(id, out verticalLine))
            {
                return new DestroyVerticalLineTileData { delay = verticalLine.delayVal, damage = verticalLine.damageVal };
            }
            if (gameDB.TileMimeticTable.TryGetByKey(id, out mimetic))
            {
                return new MimeticTileData { matchDelay = mimetic.matchDelayVal };
            }
            if (gameDB.TileMoreLessTable.TryGetByKey(id, out moreLess))
            {
                return new MoreLessTileData
                {
                    amount = moreLess.amountVal,
                    isPositive = moreLess.isPositiveVal,
                    startLessTrigger = moreLess.startLessTriggerVal,
                    startMoreTrigger = moreLess.startMoreTriggerVal,
                    goToLessTrigger = moreLess.goToLessTriggerVal,
                    goToMoreTrigger = moreLess.goToMoreTriggerVal,
                };
            }
            if (gameDB.TileAddMovesTable.TryGetByKey(id, out addMoves))
            {
                return new AddMovesTileData { amount = addMoves.amountVal };
            }
            // An ordinary tile gets no special data, only the common fields that Convert sets
            // afterwards.
            return new TileData();
        }

        /// <summary>
        /// Null when the tile has no effect config. The by-source effects are the
        /// TileEffectDamageBySource rows of this tile, keyed by source tile id.
        /// </summary>
        TileEffectConfigData CreateEffectConfig(string tileId, ZalvaNex.TileEffectConfig dbData)
        {
            TileEffectConfigData data = null;
            if (dbData != null)
            {
                // Each id is read by the matching tile event effect system, which plays nothing
                // when the id is null or empty.
                data = new TileEffectConfigData
                {
                    id = dbData.Name,
                    attachEffectId = dbData.attachEffectIdKeyVal,
                    collectEffectId = dbData.collectEffectIdKeyVal,
                    damageEffectId = dbData.damageEffectIdKeyVal,
                    destroyEffectId = dbData.destroyEffectIdKeyVal,
                    detachEffectId = dbData.detachEffectIdKeyVal,
                    lateralCollisionId = dbData.lateralCollisionIdKeyVal,
                    matchedEffectId = dbData.matchedEffectIdKeyVal,
                    showEffectId = dbData.showEffectIdKeyVal,
                };
                // The whole by-source table is scanned for each tile; when two rows for this tile
                // share a source id, the later row overwrites the earlier one.
                foreach (ZalvaNex.TileEffectDamageBySource bySource in gameDB.TileEffectDamageBySourceTable.GetRows().Values)
                {
                    // Equals against a null tileIdKeyVal is false, so rows with no tile id are
                    // ignored; rows with no source id are skipped because a null key cannot go
                    // into the dictionary.
                    if (tileId.Equals(bySource.tileIdKeyVal) && bySource.sourceIdKeyVal != null)
                    {
                        // The indexer relies on TileEffectConfigData having created
                        // bySourceEffectIds itself.
                        data.bySourceEffectIds[bySource.sourceIdKeyVal] = new TileEffectConfigData.EffectBySourceConfigData { effectId = bySource.effectIdKeyVal, removeDestroyEffect = bySource.removeDestroyEffectVal };
                    }
                }
            }
            return data;
        }

        public override TileData Convert(ZalvaNex.Tile dbData)
        {
            // A null row converts to null; any other row yields at least a plain TileData.
            TileData data = null;
            if (dbData != null)
            {
                // Create runs first because it picks the subclass instance; the common fields
                // below are then written onto that instance, so they are set the same way for
                // every tile kind.
                data = Create(dbData.Name);
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.type = dbData.typeVal;
                data.color = dbData.colorVal;
                data.health = dbData.healthVal;
                data.velocityModifier = dbData.velocityModifierVal;
                data.isDetachable = dbData.isDetachableVal;
                data.isDetachableByIsland = dbData.isDetachableByIslandVal;
                data.score = dbData.scoreVal;
                data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
                data.shape = ShapeDataController.Create(dbData.shapeIdVal);
                ZalvaNex.TileMatchConfig match = dbData.tileMatchConfigVal;
                // Without a match config in the row, matchConfig is left as TileData created it.
                if (match != null)
                {
                    data.matchConfig = new TileMatchConfigData
                    {
                        isMatchedBySource = match.bySourceVal,
                        isMatchedByAny = match.byAnyVal,
                        isMatchedByNone = match.byNoneVal,
                        isMatchedByColor = match.byColorVal,
                        isMatchedByType = match.byTypeVal,
                        isMatchedByTypeAndColor = match.byTypeAndColorVal,
                        isMatchedByNeighbours = match.ByNeighbourVal,
                        isMatchFinderBlocker = match.isFinderBlockerVal,
                    };
                }
                // The tile name is passed so that by-source effect rows can be matched to this
                // tile; the result is null when the row has no effect config.
                data.effectConfig = CreateEffectConfig(dbData.Name, dbData.effectConfigIdVal);
                // soundConfig is only replaced when the row names a sound config.
                if (dbData.soundConfigVal != null)
                {
                    data.soundConfig = soundConfigController.Convert(dbData.soundConfigVal);
                }
                ZalvaNex.TileDamageConfig damage = dbData.damageConfigVal;
                // damageConfig is written to without being created here, so TileData has to
                // provide it; without a damage config row its flags keep their prior values, but
                // damage by source is still read below.
                if (damage != null)
                {
                    data.damageConfig.isDamagedByIsolatedMatch = damage.byIsolatedMatchVal;
                    data.damageConfig.isDamagedByMatch = damage.byMatchVal;
                    data.damageConfig.isDamagedByPowerUps = damage.byPowerUpsVal;
                    data.damageConfig.isDamagedBySpecials = damage.bySpecialsVal;
                }
                // The same full scan as for by-source effects: rows for this tile that have a
                // source id set damage by that source, and a repeated source id keeps the last
                // row.
                foreach (ZalvaNex.TileDamageBySource bySource in gameDB.TileDamageBySourceTable.GetRows().Values)
                {
                    if (dbData.Name.Equals(bySource.tileIdKeyVal) && bySource.sourceIdKeyVal != null)
                    {
                        data.damageConfig.damageBySource[bySource.sourceIdKeyVal] = new TileDamageConfigData.DamageBySourceConfigData { damage = bySource.damageVal };
                    }
                }
                ZalvaNex.TileScoreConfig score = dbData.scoreConfigVal;
                // scoreConfig is only set when the row has a score config; otherwise it is left as
                // TileData created it.
                if (score != null)
                {
                    data.scoreConfig = new TileScoreConfigData
                    {
                        id = score.Name,
                        scoreBase = score.scoreBaseVal,
                        scoreMultiplierMin = score.scoreMultiplierMinVal,
                        scoreMultiplierMax = score.scoreMultiplierMaxVal,
                        matchedMin = score.matchedMinVal,
                        matchedMax = score.matchedMaxVal,
                        isolatedMatchedMin = score.isolatedMatchedMinVal,
                        isolatedMatchedMax = score.isolatedMatchedMaxVal,
                        collectMin = score.collectMinVal,
                        collectMax = score.collectMaxVal,
                        partyTimeMin = score.partyTimeMinVal,
                        partyTimeMax = score.partyTimeMaxVal,
                        destroyedMin = score.destroyedMinVal,
                        destroyedMax = score.destroyedMaxVal,
                    };
                }
            }
            return data;
        }

        public override ZalvaNex.Tile GetById(string id)
        {
            ZalvaNex.Tile row = null;
            // Without a gameDB the lookup gives null instead of throwing.
            if (gameDB != null)
            {
                gameDB.TileTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<TileData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.TileTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.TileTable.GetRows()) : null;
        }

        protected override void AddExtraData(TileData data)
        {
        }
    }
}
