/*
 * Describes the TileEffectDamageBySource table to TableBase and gives typed access to its rows.
 * The constructor passes the table name, KeyType.None with no key target and the row factory to
 * the base, then installs four field definitions. The lookup methods read the base's m_data and
 * cast each stored RowBase to TileEffectDamageBySource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileEffectDamageBySourceTable : TableBase
	{
		public TileEffectDamageBySourceTable(Func<string, RowBase> rowFactory)
			: base(TileEffectDamageBySourceSchema.TableName,KeyType.None,null,rowFactory)
		{
			// Reference fields name their target table: Effect for effectId, and Tile for both
			// sourceId and tileId. The Bool field passes null in that slot.
			var fields = new Dictionary<string, FieldBase> {
				{TileEffectDamageBySourceSchema.FieldeffectId, new FieldBase(TileEffectDamageBySourceSchema.FieldeffectId, FieldType.Reference,false,"Effect")},
				{TileEffectDamageBySourceSchema.FieldremoveDestroyEffect, new FieldBase(TileEffectDamageBySourceSchema.FieldremoveDestroyEffect, FieldType.Bool,false,null)},
				{TileEffectDamageBySourceSchema.FieldsourceId, new FieldBase(TileEffectDamageBySourceSchema.FieldsourceId, FieldType.Reference,false,"Tile")},
				{TileEffectDamageBySourceSchema.FieldtileId, new FieldBase(TileEffectDamageBySourceSchema.FieldtileId, FieldType.Reference,false,"Tile")}
	                };
			m_fields = fields;
		}

		public TileEffectDamageBySource GetByKey(string key)
		{
			return m_data[key] as TileEffectDamageBySource;
		}

		public bool TryGetByKey(string key, out TileEffectDamageBySource row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileEffectDamageBySource;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileEffectDamageBySource> GetRows()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (TileEffectDamageBySource)entry.Value);
		}
	}
}
