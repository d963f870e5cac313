/*
 * Serializable shapes of a level file. A LevelJson holds one BoardData per board; each board
 * carries its size, its spawn settings and the cells that override the default, and each cell
 * lists one CellConfigData per board configuration. Spawn settings hold spawn groups, tile
 * probabilities and multicolour colour slots. The Clone methods copy lists, so a clone's configs
 * and rules can be edited without touching the source.
 */
using System;
using System.Collections.Generic;
using Gamelogic.Grids2;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A level file as stored in JSON: its config, the shooter's config and one entry per board.
    /// </summary>
    [Serializable]
    public class LevelJson : ICloneable
    {
        public string id;
        public LevelConfig levelConfig;
        public ShooterConfig shooterConfig;
        public List<BoardData> boardDataList;

        /// <summary>
        /// Every member starts non-null, so a level built in code has empty configs and an empty
        /// board list. A JSON file can still set any of them to null, and Clone checks for that.
        /// </summary>
        public LevelJson()
        {
            id = string.Empty;
            levelConfig = new LevelConfig();
            shooterConfig = new ShooterConfig();
            boardDataList = new List<BoardData>();
        }

        /// <summary>
        /// The configs are cloned; the boards are shared with the source.
        /// </summary>
        public object Clone()
        {
            // The board list is a new list, so boards can be added to or removed from the clone
            // alone. Edits to a shared BoardData still show up in the source.
            return new LevelJson
            {
                id = id,
                levelConfig = levelConfig != null ? (LevelConfig)levelConfig.Clone() : null,
                shooterConfig = shooterConfig != null ? (ShooterConfig)shooterConfig.Clone() : null,
                boardDataList = boardDataList != null ? new List<BoardData>(boardDataList) : null,
            };
        }
    }

    [Serializable]
    public class BoardData
    {
        public string boardId;
        public BoardConfigData config;
        public SpawnSettingsData spawnSettings;
        /// <summary>
        /// Only the cells that differ from the generated default are listed.
        /// </summary>
        public List<CellJson> cells;

        /// <summary>
        /// A board built in code starts with an empty config, empty spawn settings and no
        /// overriding cells.
        /// </summary>
        public BoardData()
        {
            boardId = string.Empty;
            config = new BoardConfigData();
            spawnSettings = new SpawnSettingsData();
            cells = new List<CellJson>();
        }

        public CellJson GetCellJson(GridPoint2 point)
        {
            // The grid point is cast to Vector2 and compared with Vector2 equality, which is
            // approximate, so point (2, 3) matches a cell stored at (2.0, 3.0). Null cells and
            // null positions are skipped, the first match wins when two cells share a position,
            // and no match gives null.
            return cells != null ? cells.Find(c => c != null && c.boardPosition != null && c.boardPosition.value == (Vector2)point) : null;
        }
    }

    [Serializable]
    public class BoardConfigData
    {
        public int rows;
        public int columns;
        public int extraRows;
        public bool ceilRows;
        /// <summary>
        /// Newtonsoft keeps this initializer when the file omits the field, so a missing width
        /// reads as 1.
        /// </summary>
        public float cellWidth = 1f;
    }

    [Serializable]
    public class CellJson
    {
        [Serializable]
        public class Position
        {
            public Vector2 value;
        }

        public string id;
        /// <summary>
        /// The position starts non-null, so a cell made in code can set its value at once.
        /// </summary>
        public Position boardPosition = new Position();
        public List<CellConfigData> configurations = new List<CellConfigData>();
    }

    /// <summary>
    /// What one board configuration puts on a cell: a tile, a layer set, or a tile taken from a
    /// spawn group.
    /// </summary>
    [Serializable]
    public class CellConfigData
    {
        public string configId = string.Empty;
        public bool isEmpty;
        public string tileId;
        public string layerConfigId;
        public GroupSpawnData groupSpawn;
    }

    [Serializable]
    public class GroupSpawnData
    {
        public string groupId;
    }

    [Serializable]
    public class SpawnSettingsData
    {
        public List<SpawnGroupData> configurations = new List<SpawnGroupData>();
        public List<SpawnGroupData> groups = new List<SpawnGroupData>();
        public List<SpawnTileProbability> availableTiles = new List<SpawnTileProbability>();
        public List<TileMulticolorConfigData> multicolorConfigs = new List<TileMulticolorConfigData>();

        /// <summary>
        /// A new list each call.
        /// </summary>
        public List<string> getAvailableTilesIds()
        {
            List<string> ids = new List<string>();
            if (availableTiles != null)
            {
                foreach (SpawnTileProbability tile in availableTiles)
                {
                    // Null entries and entries with no tile id are skipped, and each id is kept
                    // once, in first-seen order. For example, tiles A, B, A give the list [A, B].
                    if (tile != null && !string.IsNullOrEmpty(tile.tileId) && !ids.Contains(tile.tileId))
                    {
                        ids.Add(tile.tileId);
                    }
                }
            }
            return ids;
        }
    }

    [Serializable]
    public class SpawnGroupData
    {
        public string Id;
        public List<string> multicolorConfig = new List<string>();
    }

    /// <summary>
    /// maxOccurrences -1 is unlimited, 0 is used up.
    /// </summary>
    [Serializable]
    public class SpawnRuleData : ICloneable
    {
        public List<TileType> tileTypes = new List<TileType>();
        public List<TileColor> tileColors = new List<TileColor>();
        public int maxOccurrences = -1;

        public object Clone()
        {
            // Both lists are copied, so changing the clone's types or colours leaves the source
            // rule as it was; null lists stay null.
            return new SpawnRuleData
            {
                tileTypes = tileTypes != null ? new List<TileType>(tileTypes) : null,
                tileColors = tileColors != null ? new List<TileColor>(tileColors) : null,
                maxOccurrences = maxOccurrences,
            };
        }
    }

    /// <summary>
    /// One colour slot per entry of configs; a multicolour tile takes one colour from each slot.
    /// </summary>
    [Serializable]
    public class TileMulticolorConfigData : ICloneable
    {
        public string id;
        public List<List<TileColor>> configs = new List<List<TileColor>>();

        public object Clone()
        {
            // configs starts as an empty list, so a source whose configs is null gives an empty
            // list in the clone rather than null.
            TileMulticolorConfigData data = new TileMulticolorConfigData { id = id };
            if (configs != null)
            {
                foreach (List<TileColor> colors in configs)
                {
                    // Each slot is copied on its own and null slots are kept. A source with two
                    // slots gives two new lists holding the same colours, and they no longer share
                    // state with the source.
                    data.configs.Add(colors != null ? new List<TileColor>(colors) : null);
                }
            }
            return data;
        }
    }

    [Serializable]
    public class LevelWinConditionData
    {
        public string id;
        public int amount;
    }

    [Serializable]
    public class LevelLoseConditionData
    {
        public string id;
        public int amount;
    }
}
