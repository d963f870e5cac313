/*
 * Each getter finds the scene's DataManagerImpl and copies the keys of one table into a new array
 * for an editor picker. Every table getter except getGameConfigIds goes through getIds, which
 * reads gameDB. getGameConfigIds repeats the same check against logicDB, where the game config
 * table lives. The scene is searched again on every call, so the result follows whichever manager
 * is loaded at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TelleFen.Editor
{
    /// <summary>
    /// Ids of the gameplay tables for the editor's id pickers, read from the data manager in the
    /// open scene. Without one, the pickers get noIds.
    /// </summary>
    public static class EditorHelper
    {
        /// <summary>
        /// A single placeholder entry, so a picker still shows one item when no manager or database
        /// is loaded.
        /// </summary>
        public static string[] noIds = new string[] { "-- no data --" };

        public static string[] getAimIds() { return getIds(db => db.AimTable.GetRows().Keys); }
        public static string[] getBoardIds() { return getIds(db => db.LevelTable.GetRows().Keys); }
        public static string[] getCameraConfigIds() { return getIds(db => db.CameraConfigTable.GetRows().Keys); }
        public static string[] getCameraShakeConfigIds() { return getIds(db => db.CameraShakeConfigTable.GetRows().Keys); }
        public static string[] getDirections() { return getIds(db => db.DirectionTable.GetRows().Keys); }
        public static string[] getMatchConfigIds() { return getIds(db => db.MatchConfigTable.GetRows().Keys); }
        public static string[] getMatchRuleIds() { return getIds(db => db.MatchRuleTable.GetRows().Keys); }
        public static string[] getPowerUpIds() { return getIds(db => db.PowerUpTable.GetRows().Keys); }
        public static string[] getShapeIds() { return getIds(db => db.ShapeTable.GetRows().Keys); }
        public static string[] getShooterIds() { return getIds(db => db.ShooterTable.GetRows().Keys); }
        public static string[] getTileIds() { return getIds(db => db.TileTable.GetRows().Keys); }
        public static string[] getTiers() { return getIds(db => db.TierTable.GetRows().Keys); }

        public static string[] getGameConfigIds()
        {
            DataManagerImpl manager = UnityEngine.Object.FindObjectOfType<DataManagerImpl>();
            return manager != null && manager.logicDB != null ? manager.logicDB.GameConfigTable.GetRows().Keys.ToArray() : noIds;
        }

        /// <summary>
        /// keys picks the table, and the array keeps the order in which that table's row keys
        /// enumerate. It returns noIds when the scene has no DataManagerImpl or its gameDB is null.
        /// </summary>
        static string[] getIds(Func<ZalvaNex.GameDB, IEnumerable<string>> keys)
        {
            DataManagerImpl manager = UnityEngine.Object.FindObjectOfType<DataManagerImpl>();
            return manager != null && manager.gameDB != null ? keys(manager.gameDB).ToArray() : noIds;
        }
    }
}
