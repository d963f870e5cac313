/*
 * Gives typed access to one Mission row. Key properties convert stored values to strings. The
 * matching *Val properties resolve those keys against other tables through the GameDB passed in at
 * construction, doing a fresh lookup on every read. tiers is a list column whose keys resolve to
 * MissionTier rows in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class Mission : RowBase
	{
		private GameDB m_gameDB;
		public Mission(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

		public bool canBeInitialVal {
			get {
				// Convert.ChangeType accepts any value convertible to bool, for example the string
				// "True".
				return (bool)Convert.ChangeType(GetValue(MissionSchema.FieldcanBeInitial), typeof(bool));
			}
		}
		public String categoryKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionSchema.Fieldcategory), typeof(String));
			}
		}
		public MissionCategory categoryVal {
			get {
				// A null key gives a null category. Any other key goes to
				// MissionCategoryTable.GetByKey with no presence check.
				return (categoryKeyVal != null) ? m_gameDB.MissionCategoryTable.GetByKey(categoryKeyVal) : null; 
			}
		}
		public String levelToActivateKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionSchema.FieldlevelToActivate), typeof(String));
			}
		}
		public Level levelToActivateVal {
			get {
				return (levelToActivateKeyVal != null) ? m_gameDB.LevelTable.GetByKey(levelToActivateKeyVal) : null; 
			}
		}
		public List<string> tiersKeyVal {
			get {
				// The stored value must be a List<object>. Each element is converted to a string
				// key, keeping the list's order.
				return ((GetValue(MissionSchema.Fieldtiers) as List<object>).Select(objVal => (String)Convert.ChangeType(objVal, typeof(String)))).ToList();
			}
		}
		public List<MissionTier> tiersVal {
			get {
				// The result has one entry per key: a null key yields a null element rather than
				// being dropped.
				return (tiersKeyVal.Select(key => (key != null) ? m_gameDB.MissionTierTable.GetByKey(key) : null)).ToList();
			}
		}
	}
}
