using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerMissionSchema
	{
		public static string TableName = "PlayerMission";
		public static string FieldplayerId = "playerId";
		public static string FieldmissionId = "missionId";
		public static string Fieldrecipes = "recipes";
		public static string FieldisCollected = "isCollected";
		public static string FieldcompletedTimestamp = "completedTimestamp";
		public static string FieldactiveTime = "activeTime";
	}

	public class PlayerMissionTable : TableBase
	{
		public PlayerMissionTable(Func<string, RowBase> rowFactory) : base(PlayerMissionSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerMissionSchema.FieldplayerId, new FieldBase(PlayerMissionSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerMissionSchema.FieldmissionId, new FieldBase(PlayerMissionSchema.FieldmissionId, FieldType.Reference, false, "Mission") },
				{ PlayerMissionSchema.Fieldrecipes, new FieldBase(PlayerMissionSchema.Fieldrecipes, FieldType.Reference, true, "Recipe") },
				{ PlayerMissionSchema.FieldisCollected, new FieldBase(PlayerMissionSchema.FieldisCollected, FieldType.Bool, false, null) },
				{ PlayerMissionSchema.FieldcompletedTimestamp, new FieldBase(PlayerMissionSchema.FieldcompletedTimestamp, FieldType.String, false, null) },
				{ PlayerMissionSchema.FieldactiveTime, new FieldBase(PlayerMissionSchema.FieldactiveTime, FieldType.Float, false, null) },
			};
		}

		public PlayerMission GetByKey(string key)
		{
			return m_data[key] as PlayerMission;
		}

		public bool TryGetByKey(string key, out PlayerMission row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerMission;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerMission> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerMission)entry.Value);
		}
	}

	public class PlayerMission : RowBase
	{
		private GameDB m_gameDB;

		public PlayerMission(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionSchema.FieldplayerId), typeof(string)); } }
		public Player playerIdVal { get { return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null; } }
		public string missionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionSchema.FieldmissionId), typeof(string)); } }
		public Mission missionIdVal { get { return missionIdKeyVal != null ? m_gameDB.MissionTable.GetByKey(missionIdKeyVal) : null; } }
		public List<string> recipesKeyVal { get { return (GetValue(PlayerMissionSchema.Fieldrecipes) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		public List<Recipe> recipesVal { get { return recipesKeyVal.Select(key => key == null ? null : m_gameDB.RecipeTable.GetByKey(key)).ToList(); } }
		public bool isCollectedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerMissionSchema.FieldisCollected), typeof(bool)); } }
		public string completedTimestampVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionSchema.FieldcompletedTimestamp), typeof(string)); } }
		public float activeTimeVal { get { return (float)Convert.ChangeType(GetValue(PlayerMissionSchema.FieldactiveTime), typeof(float)); } }
	}
}
