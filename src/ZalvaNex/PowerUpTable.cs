/*
 * Declares the PowerUp table and gives typed access to its rows. Six of its eight fields are
 * foreign keys whose last argument gives a table name: LocalizationKey, Thumbnail,
 * PowerUpSoundConfig or Tile. resourcePath is a plain string, and type is an enum field bound to
 * TelleFen.PowerUpType. Lookups read m_data and cast each row to PowerUp.
 */
using System;
using TelleFen;
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
	public class PowerUpTable : TableBase
	{
		public PowerUpTable(Func<string, RowBase> rowFactory) : base(PowerUpSchema.TableName, KeyType.NotForeign, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{
				{PowerUpSchema.Fielddescription , new FieldBase(PowerUpSchema.Fielddescription , global::GameDBLibrary.FieldType.ForeignKeyField, false, "LocalizationKey")},				
				{PowerUpSchema.FieldlockedThumbnail , new FieldBase(PowerUpSchema.FieldlockedThumbnail , global::GameDBLibrary.FieldType.ForeignKeyField, false, "Thumbnail")},				
				{PowerUpSchema.Fieldname , new FieldBase(PowerUpSchema.Fieldname , global::GameDBLibrary.FieldType.ForeignKeyField, false, "LocalizationKey")},				
				{PowerUpSchema.FieldresourcePath , new FieldBase(PowerUpSchema.FieldresourcePath , global::GameDBLibrary.FieldType.StringField, false, null)},				
				{PowerUpSchema.FieldsoundConfig , new FieldBase(PowerUpSchema.FieldsoundConfig , global::GameDBLibrary.FieldType.ForeignKeyField, false, "PowerUpSoundConfig")},				
				{PowerUpSchema.Fieldthumbnail , new FieldBase(PowerUpSchema.Fieldthumbnail , global::GameDBLibrary.FieldType.ForeignKeyField, false, "Thumbnail")},				
				{PowerUpSchema.FieldtileId , new FieldBase(PowerUpSchema.FieldtileId , global::GameDBLibrary.FieldType.ForeignKeyField, false, "Tile")},				
				{PowerUpSchema.Fieldtype , new FieldBase(PowerUpSchema.Fieldtype , global::GameDBLibrary.FieldType.EnumField, false, typeof(TelleFen.PowerUpType))},				
			};
        }

		public PowerUp GetByKey(string key)
		{
			// The as cast gives null rather than an exception when the row stored under key is of
			// another type.
			return m_data[key] as PowerUp;
		}

		public bool TryGetByKey(string key, out PowerUp row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as PowerUp;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PowerUp> GetRows()
		{
			// Builds a new dictionary on every call, so changes to it do not reach the table. A
			// row of another type appears with a null value.
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as PowerUp);
		}
    }
}
