/*
 * Defines TileMatchConfig as a table with KeyType.None and no key target, registers its eight Bool
 * fields, and offers typed lookups over the base's m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMatchConfigTable : TableBase
	{
		public TileMatchConfigTable(Func<string, RowBase> rowFactory)
			: base(TileMatchConfigSchema.TableName,KeyType.None,null,rowFactory)
		{
			// Bool fields pass null as the last argument. In these files only Reference fields
			// name a table in that slot.
			var fields = new Dictionary<string, FieldBase> {
				{TileMatchConfigSchema.FieldbyAny, new FieldBase(TileMatchConfigSchema.FieldbyAny, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldbyColor, new FieldBase(TileMatchConfigSchema.FieldbyColor, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldByNeighbour, new FieldBase(TileMatchConfigSchema.FieldByNeighbour, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldbyNone, new FieldBase(TileMatchConfigSchema.FieldbyNone, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldbySource, new FieldBase(TileMatchConfigSchema.FieldbySource, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldbyType, new FieldBase(TileMatchConfigSchema.FieldbyType, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldbyTypeAndColor, new FieldBase(TileMatchConfigSchema.FieldbyTypeAndColor, FieldType.Bool,false,null)},
				{TileMatchConfigSchema.FieldisFinderBlocker, new FieldBase(TileMatchConfigSchema.FieldisFinderBlocker, FieldType.Bool,false,null)}
	                };
			// m_fields is set only after the base constructor has returned, so nothing the base
			// constructor does can see these definitions.
			m_fields = fields;
		}

		public TileMatchConfig GetByKey(string key)
		{
			return m_data[key] as TileMatchConfig;
		}

		/// <summary>
		/// Returns false both for a missing key and for a stored row that is not a TileMatchConfig.
		/// In either case row is null.
		/// </summary>
		public bool TryGetByKey(string key, out TileMatchConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileMatchConfig;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileMatchConfig> GetRows()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (TileMatchConfig)entry.Value);
		}
	}
}
