using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	///<Summary>
	///This is an auto-generated class representing the Level table in the GameDB database.
	///</Summary>
	public class LevelTable : TableBase
	{
		///<Summary>
		///Constructor
		///</Summary>
		///<param name="rowFactory">A factory method that takes a key for a row and retuns a row object</param>
		public LevelTable(System.Func<string, RowBase> rowFactory) : 
			base(LevelSchema.TableName, KeyType.Auto, null, rowFactory)
		{
			// The field map declares the Level columns. Lookups must use these LevelSchema names,
			// recipesList holds keys into the Recipe table, and tileCollectorType converts to the
			// TileCollectorType enum.
			m_fields = new Dictionary<string, FieldBase>
			{
				{LevelSchema.FieldgameMode, new FieldBase(LevelSchema.FieldgameMode, FieldType.String)},
				{LevelSchema.FieldgameName, new FieldBase(LevelSchema.FieldgameName, FieldType.String)},
				{LevelSchema.FieldrecipesList, new FieldBase(LevelSchema.FieldrecipesList, FieldType.ForeignKeyList, true, "Recipe")},
				{LevelSchema.FieldresourcePath, new FieldBase(LevelSchema.FieldresourcePath, FieldType.String)},
				{LevelSchema.FieldtileCollectorType, new FieldBase(LevelSchema.FieldtileCollectorType, FieldType.Enum, false, typeof(Priravex.BSM.TileCollectorType))},
			};
		}
		///<Summary>
		///Get a single row from the table by key.
		///</Summary>
		///<param name="key">String key, no default.</param>
		///<returns>LevelRow</returns>
		public Level GetByKey(string key)
		{
			// A missing key throws from the indexer. A row of another type yields null rather than
			// throwing, so callers that cannot guarantee the key should use TryGetByKey.
			return m_data[key] as Level;
		}
		///<Summary>
		///Try to get a row by key.
		///</Summary>
		///<param name="key">String key, no default.</param>
		///<param name="row">LevelRow object as out paramter</param>
		///<returns>true if the row exists in the table, false otherwise</returns>
		public bool TryGetByKey(string key, out Level row)
		{
			row = null;
			// Checking ContainsKey first means an absent key returns false instead of throwing.
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as Level;
				// The "as" cast gives null for a row that is not a Level, so such a row also
				// reports false with row left null.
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
		///<returns>Dictionary of all LevelRow object in the table, where key is the row's primary key</returns>
		public Dictionary<string, Level> GetRows()
		{
			// This builds a new dictionary on each call. The hard cast throws InvalidCastException
			// if any stored row is not a Level, unlike the lookups above.
			return m_data.ToDictionary(entry => entry.Key, entry => (Level)entry.Value);
		}
	}
	
	
}
