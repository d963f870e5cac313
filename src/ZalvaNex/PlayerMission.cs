/*
 * Defines the PlayerMission table: Player and Mission references, a list of Recipe references, a
 * bool isCollected, a string completedTimestamp and a float activeTime. The row class forwards its
 * key to RowBase.
 */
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
		/// <summary>
		/// Internal keys with a null table name, the same as the other tables that carry playerId
		/// as a field.
		/// </summary>
		public PlayerMissionTable(Func<string, RowBase> rowFactory) : base(PlayerMissionSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// recipes is the only field here created with true as the third FieldBase argument,
			// like the true-flagged recipes field that PlayerPlace.recipesKeyVal reads back as a
			// list; activeTime is the only Float field.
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
	}

	public class PlayerMission : RowBase
	{
		public PlayerMission(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
