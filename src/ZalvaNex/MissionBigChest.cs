/*
 * Gives typed access to one MissionBigChest row. Its image key is resolved to a Thumbnail row
 * through the GameDB passed in at construction, and its index and unlock point count are read as
 * integers.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionBigChest : RowBase
	{
		private GameDB m_gameDB;
		public MissionBigChest(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

		public String gameGameVal {
			get {
				// gameGame is a STRING column, not a row reference, so it is returned without any
				// lookup.
				return (String)Convert.ChangeType(GetValue(MissionBigChestSchema.FieldgameGame), typeof(String));
			}
		}
		public String imageKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionBigChestSchema.Fieldimage), typeof(String));
			}
		}
		public Thumbnail imageVal {
			get {
				// A null image key gives null instead of a lookup.
				return (imageKeyVal != null) ? m_gameDB.ThumbnailTable.GetByKey(imageKeyVal) : null; 
			}
		}
		public int indexVal {
			get {
				return (int)Convert.ChangeType(GetValue(MissionBigChestSchema.Fieldindex), typeof(int));
			}
		}
		public int pointToUnlockVal {
			get {
				// This converts whatever numeric value is stored, so a stored 50L reads as 50.
				return (int)Convert.ChangeType(GetValue(MissionBigChestSchema.FieldpointToUnlock), typeof(int));
			}
		}
	}
}
