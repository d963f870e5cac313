/*
 * Wraps the MissionBigChest table, keyed by plain strings such as MissionBigChestSchema's Bronze,
 * Gold and Silver. The constructor declares one string, one Thumbnail reference and two integer
 * columns. The lookup methods read TableBase's m_data and cast each row to MissionBigChest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionBigChestTable : TableBase
	{
		public MissionBigChestTable (Func<string, RowBase>rowFactory) :
			base (MissionBigChestSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			// The image column names the Thumbnail table as its target, so that table name must
			// exist for references to resolve.
			m_fields = new Dictionary<string, FieldBase>()
					 {
						 {MissionBigChestSchema.FieldgameGame, new FieldBase(MissionBigChestSchema.FieldgameGame, FieldType.STRING, false)},
						 {MissionBigChestSchema.Fieldimage, new FieldBase(MissionBigChestSchema.Fieldimage, FieldType.ROW, false, "Thumbnail")},
						 {MissionBigChestSchema.Fieldindex, new FieldBase(MissionBigChestSchema.Fieldindex, FieldType.INTEGER, false)},
						 {MissionBigChestSchema.FieldpointToUnlock, new FieldBase(MissionBigChestSchema.FieldpointToUnlock, FieldType.INTEGER, false)},
					 };
		}

		public MissionBigChest GetByKey(string key)
		{
			// Indexes without a presence check, so prefer TryGetByKey for keys that may be absent.
			return m_data[key] as MissionBigChest;
		}

		public bool TryGetByKey(string key, out MissionBigChest row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionBigChest;
				// This returns false also when the key maps to a row that is not a
				// MissionBigChest.
				return row != null;
			}
			return false;
		}


		public Dictionary<string, MissionBigChest> GetRows ()
		{
			// Builds a fresh dictionary each call, so callers can change it without touching
			// m_data.
			return m_data.ToDictionary (entry => entry.Key, entry => (MissionBigChest)entry.Value);
		}
	}
}
