/*
 * Defines CellLayerConfig rows, each holding an ordered list of Layer keys. Its layers column is
 * registered with the list flag set, which is why the row reads it as a List<object> rather than a
 * single value. Cell.layerConfigVal reaches these rows through GetByKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class CellLayerConfigSchema
	{
		public static string TableName = "CellLayerConfig";
		public static string Fieldlayers = "layers";
	}

	public class CellLayerConfigTable : TableBase
	{
		public CellLayerConfigTable(Func<string, RowBase> rowFactory) : base(CellLayerConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ CellLayerConfigSchema.Fieldlayers, new FieldBase(CellLayerConfigSchema.Fieldlayers, FieldType.Reference, true, "Layer") },
			};
		}

		public CellLayerConfig GetByKey(string key)
		{
			return m_data[key] as CellLayerConfig;
		}

		public bool TryGetByKey(string key, out CellLayerConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as CellLayerConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, CellLayerConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (CellLayerConfig)entry.Value);
		}
	}

	public class CellLayerConfig : RowBase
	{
		public CellLayerConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Returns a new list on each call, converting every element to string in stored order. If
		/// the stored value is not a List&lt;object&gt;, `as` gives null and Select throws
		/// ArgumentNullException.
		/// </summary>
		public List<string> layersKeyVal { get { return (GetValue(CellLayerConfigSchema.Fieldlayers) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
	}
}
