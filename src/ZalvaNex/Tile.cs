/*
 * Tile is the row type for the Tile table, which TileAddMoves, TileButterfly and TileChange
 * declare as their foreign-key table. Its getters read fields through the TileSchema constants
 * rather than literal strings. Scalar fields convert through Convert.ChangeType, and color and
 * type unbox stored enum values. Each reference field comes as a pair: a KeyVal getter that
 * returns the stored key string, and a Val getter that looks that key up in a config, shape or
 * thumbnail table of the GameDB passed to the constructor.
 */
using System;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class Tile : RowBase
    {
        private GameDB m_gameDB;
        public Tile(string key, GameDB gameDB) : base(key)
        {
            // Kept so the reference getters can reach the other tables; every Val lookup below
            // goes through it.
            m_gameDB = gameDB;
        }
        public TelleFen.TileColor colorVal
        {
            get
            {
                // Unboxing cast: the stored value must be a boxed TileColor or a value of its
                // underlying integer type, and null throws NullReferenceException.
                return (TelleFen.TileColor)GetValue(TileSchema.Fieldcolor);
            }
        }
        public string damageConfigKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FielddamageConfig), typeof(string)) as string;
            }
        }
        public TileDamageConfig damageConfigVal
        {
            get
            {
                // A null key gives null. A key absent from TileDamageConfigTable reaches its
                // unchecked GetByKey.
                return damageConfigKeyVal == null ? null : m_gameDB.TileDamageConfigTable.GetByKey(damageConfigKeyVal);
            }
        }
        public string effectConfigIdKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldeffectConfigId), typeof(string)) as string;
            }
        }
        public TileEffectConfig effectConfigIdVal
        {
            get
            {
                // Same pattern as damageConfigVal, resolved in TileEffectConfigTable.
                return effectConfigIdKeyVal == null ? null : m_gameDB.TileEffectConfigTable.GetByKey(effectConfigIdKeyVal);
            }
        }
        public float healthVal
        {
            get
            {
                // A stored int 100 becomes 100f, while a null value throws InvalidCastException.
                return (float)Convert.ChangeType(GetValue(TileSchema.Fieldhealth), typeof(float));
            }
        }
        public bool isDetachableVal
        {
            get
            {
                return (bool)Convert.ChangeType(GetValue(TileSchema.FieldisDetachable), typeof(bool));
            }
        }
        public bool isDetachableByIslandVal
        {
            get
            {
                // Read from its own field, apart from isDetachableVal, so either flag can be set
                // without the other.
                return (bool)Convert.ChangeType(GetValue(TileSchema.FieldisDetachableByIsland), typeof(bool));
            }
        }
        public string resourcePathVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldresourcePath), typeof(string)) as string;
            }
        }
        public float scoreVal
        {
            get
            {
                // scoreVal is the raw float field, and scoreConfigVal separately resolves a
                // TileScoreConfig row.
                return (float)Convert.ChangeType(GetValue(TileSchema.Fieldscore), typeof(float));
            }
        }
        public string scoreConfigKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldscoreConfig), typeof(string)) as string;
            }
        }
        public TileScoreConfig scoreConfigVal
        {
            get
            {
                return scoreConfigKeyVal == null ? null : m_gameDB.TileScoreConfigTable.GetByKey(scoreConfigKeyVal);
            }
        }
        public string shapeIdKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldshapeId), typeof(string)) as string;
            }
        }
        public Shape shapeIdVal
        {
            get
            {
                return shapeIdKeyVal == null ? null : m_gameDB.ShapeTable.GetByKey(shapeIdKeyVal);
            }
        }
        public string soundConfigKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldsoundConfig), typeof(string)) as string;
            }
        }
        public TileSoundConfig soundConfigVal
        {
            get
            {
                return soundConfigKeyVal == null ? null : m_gameDB.TileSoundConfigTable.GetByKey(soundConfigKeyVal);
            }
        }
        public string thumbnailKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.Fieldthumbnail), typeof(string)) as string;
            }
        }
        public Thumbnail thumbnailVal
        {
            get
            {
                // Resolves through ThumbnailTable, whose atlas field in turn refers to
                // ThumbnailAtlas.
                return thumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal);
            }
        }
        public string tileMatchConfigKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue(TileSchema.FieldtileMatchConfig), typeof(string)) as string;
            }
        }
        public TileMatchConfig tileMatchConfigVal
        {
            get
            {
                return tileMatchConfigKeyVal == null ? null : m_gameDB.TileMatchConfigTable.GetByKey(tileMatchConfigKeyVal);
            }
        }
        public TelleFen.TileType typeVal
        {
            get
            {
                // Same unboxing rule as colorVal, for TelleFen.TileType.
                return (TelleFen.TileType)GetValue(TileSchema.Fieldtype);
            }
        }
        public float velocityModifierVal
        {
            get
            {
                // Converted the same way as healthVal, so a null value throws
                // InvalidCastException.
                return (float)Convert.ChangeType(GetValue(TileSchema.FieldvelocityModifier), typeof(float));
            }
        }
    }
}
