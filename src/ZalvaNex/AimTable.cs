/*
 * Declares the Aim table, with string keys, a string resourcePath field and an enum field bound to
 * TelleFen.AimType, plus typed row lookups.
 */
using TelleFen;
using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex {
	public class AimTable : TableBase
	{	
		public AimTable(Func<string, RowBase> rowFactory)
			: base(AimSchema.TableName, KeyType.String, null, rowFactory)
		{	
			// Where reference fields pass a table name, the enum field passes the enum's Type,
			// which matches the cast in Aim.typeVal.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ AimSchema.FieldresourcePath, new FieldBase(AimSchema.FieldresourcePath, FieldType.String, false, null) },
				{ AimSchema.Fieldtype, new FieldBase(AimSchema.Fieldtype, FieldType.Enum, false, typeof(TelleFen.AimType)) }
			};
		}

		public Aim GetByKey(string key)
		{
			return m_data[key] as Aim;
		}
		
		public bool TryGetByKey(string key, out Aim row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Aim;
				return (row != null);
			}
			return false;
		}

		public Dictionary<string, Aim> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key,
											 entry => (Aim)entry.Value);
		}

	}
}
