using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	///<Summary>
	///This is an auto-generated class representing the LevelTutorial table in the GameDB database.
	///</Summary>
	public class LevelTutorialTable : TableBase
	{
		///<Summary>
		///Constructor
		///</Summary>
		///<param name="rowFactory">A factory method that takes a key for a row and retuns a row object</param>
		public LevelTutorialTable(System.Func<string, RowBase> rowFactory) : 
			base(LevelTutorialSchema.TableName, KeyType.ForeignKey, "Level", rowFactory)
		{
			// Row keys are foreign keys into the Level table, so each tutorial row shares its key
			// with the level it belongs to.
			m_fields = new Dictionary<string, FieldBase>
			{
				{LevelTutorialSchema.FieldautoHide, new FieldBase(LevelTutorialSchema.FieldautoHide, FieldType.Bool)},
				{LevelTutorialSchema.FieldautoHideTime, new FieldBase(LevelTutorialSchema.FieldautoHideTime, FieldType.Float)},
				{LevelTutorialSchema.FieldtutorialPath, new FieldBase(LevelTutorialSchema.FieldtutorialPath, FieldType.String)},
				{LevelTutorialSchema.FieldtutorialText, new FieldBase(LevelTutorialSchema.FieldtutorialText, FieldType.String)},
			};
		}
		///<Summary>
		///Get a single row from the table by key.
		///</Summary>
		///<param name="key">String key, no default.</param>
		///<returns>LevelTutorialRow</returns>
		public LevelTutorial GetByKey(string key)
		{
			// A missing key throws. A stored row of another type returns null.
			return m_data[key] as LevelTutorial;
		}
		///<Summary>
		///Try to get a row by key.
		///</Summary>
		///<param name="key">String key, no default.</param>
		///<param name="row">LevelTutorialRow object as out paramter</param>
		///<returns>true if the row exists in the table, false otherwise</returns>
		public bool TryGetByKey(string key, out LevelTutorial row)
		{
			row = null;
			// Checking ContainsKey first means an absent key returns false instead of throwing.
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as LevelTutorial;
				// A row that is not a LevelTutorial reports false, with row left null.
				if(row != null)
				{
					return true;
				}
			}
			return false;
		}
		///<Summary>
		///Get all the rows in the table as a Dictionary
		///</Summary>
		///<returns>Dictionary of all LevelTutorialRow object in the table, where key is the row's primary key</returns>
		public Dictionary<string, LevelTutorial> GetRows()
		{
			// The hard cast throws if any stored row is not a LevelTutorial. The dictionary is
			// built again on every call.
			return m_data.ToDictionary(entry => entry.Key, entry => (LevelTutorial)entry.Value);
		}
	}
	
	
}
