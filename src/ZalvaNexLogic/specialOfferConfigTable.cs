/*
 * Defines the specialOfferConfig table, which has one bool field, enable, read per row through
 * RowBase.GetValue and looked up by string key.
 */
namespace ZalvaNexLogic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GameDBLibrary;
	
	public static class specialOfferConfigSchema
	{
		/// <summary>
		/// Unlike the other config schemas here, this one declares no row key constant, so callers
		/// supply the key themselves.
		/// </summary>
		public static string TableName = "specialOfferConfig";
		public static string Fieldenable = "enable";
	}

	public class specialOfferConfig : RowBase
	{
		private GameDB m_gameDB;

		public specialOfferConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		/// <summary>
		/// Convert.ChangeType reads "true" or a nonzero number as true, and throws on null.
		/// </summary>
		public bool enableVal { get { return (bool)Convert.ChangeType(GetValue(specialOfferConfigSchema.Fieldenable), typeof(bool)); } }
	}

	public class specialOfferConfigTable : TableBase
	{
		public specialOfferConfigTable(Func<string, RowBase> rowFactory)
			: base(specialOfferConfigSchema.TableName, KeyType._String, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ specialOfferConfigSchema.Fieldenable, new FieldBase(specialOfferConfigSchema.Fieldenable, FieldType._Bool, false, null) },
			};
		}

		/// <summary>
		/// The as cast returns null when the row has another type.
		/// </summary>
		public specialOfferConfig GetByKey(string key)
		{
			return m_data[key] as specialOfferConfig;
		}
		
		public bool TryGetByKey(string key, out specialOfferConfig row)
		{
			row = null;

			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as specialOfferConfig;
				return row != null;
			}

			return false;
		}
		
		public Dictionary<string, specialOfferConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (specialOfferConfig)entry.Value);
		}
	}
}
