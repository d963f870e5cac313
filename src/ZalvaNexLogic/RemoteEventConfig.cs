/*
 * Describes a table holding an enable flag and an unlock level, with "default" as its listed row
 * key. The table registers the two fields as BOOL and INT, and RemoteEventConfig reads them back
 * through GetValue and Convert.ChangeType using the same schema strings.
 */
namespace ZalvaNexLogic
{
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using GameDBLibrary;
	
	public static class RemoteEventConfigSchema
	{
		public static string TableName = "RemoteEventConfig";
		
		public static string Fieldenable = "enable";
		public static string FieldunlockLevel = "unlockLevel";
		public static string Keydefault = "default";
	}
	
	public class RemoteEventConfigTable : TableBase
	{
		/// <summary>
		/// Both fields are single values (third argument false) with no fourth argument.
		/// </summary>
		public RemoteEventConfigTable(System.Func<string, RowBase> rowFactory) : base(RemoteEventConfigSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{ 
				{ RemoteEventConfigSchema.Fieldenable, new FieldBase(RemoteEventConfigSchema.Fieldenable, FieldType.BOOL, false, null) },
				{ RemoteEventConfigSchema.FieldunlockLevel, new FieldBase(RemoteEventConfigSchema.FieldunlockLevel, FieldType.INT, false, null) }
			};
		}
		
		public RemoteEventConfig GetByKey(string key)
		{
			return m_data[key] as RemoteEventConfig;
		}
		
		public bool TryGetByKey(string key, out RemoteEventConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as RemoteEventConfig;
				return row != null;
			}
			return false;
		}
		
		public Dictionary<string, RemoteEventConfig> GetRows()
		{
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (RemoteEventConfig)entry.Value);
		}
	}
	
	public class RemoteEventConfig : RowBase
	{
		private GameDB m_gameDB;
		public RemoteEventConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		
		/// <summary>
		/// A stored bool passes through unchanged and a number converts as nonzero = true. A string
		/// converts only if it reads true or false ignoring case, so "yes" throws FormatException.
		/// </summary>
		public bool enableVal { get { return (bool)Convert.ChangeType(GetValue(RemoteEventConfigSchema.Fieldenable), typeof(bool)); } }
		/// <summary>
		/// A stored 2.5 reads as 2 and 3.5 as 4 (round half to even), and a null throws
		/// InvalidCastException.
		/// </summary>
		public int unlockLevelVal { get { return (int)Convert.ChangeType(GetValue(RemoteEventConfigSchema.FieldunlockLevel), typeof(int)); } }
	}
}
