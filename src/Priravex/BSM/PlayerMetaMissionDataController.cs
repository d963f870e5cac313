/*
 * Turns PlayerMetaMission rows into PlayerMetaMissionData, and AddExtraData then attaches a
 * pending reward found in the PlayerMissionPendingReward table. GetPlayerMetaMissions walks the
 * mission table and passes the key of each of the player's rows to GetData. When no game database
 * is set, the list queries return null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerMetaMissionDataController : DataController<PlayerMetaMissionData, ZalvaNex.PlayerMetaMission> {
		public PlayerMetaMissionDataController() {
		}

		public override PlayerMetaMissionData Convert(ZalvaNex.PlayerMetaMission dbData) {
			PlayerMetaMissionData data = null;
			if(dbData != null) {
				data = new PlayerMetaMissionData();
				data.id = dbData.missionIdKeyVal;
				data.tierId = dbData.tierIdKeyVal;
				data.tokenProgression = dbData.tokenProgressionVal;
				data.isCollected = dbData.isCollectedVal;
				data.isNotified = dbData.isNotifiedVal;
				long completed;
				// The completed timestamp is stored as text. For example, "1700" gives 1700, while
				// text that does not parse, such as "x", gives -1.
				data.completedTimestamp = long.TryParse(dbData.completedTimestampVal, out completed) ? completed : -1;
			}
			return data;
		}

		public override ZalvaNex.PlayerMetaMission GetById(string id) {
			ZalvaNex.PlayerMetaMission row = null;
			if(gameDB != null) {
				gameDB.PlayerMetaMissionTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerMetaMissionData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerMetaMissionTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerMetaMissionTable.GetRows()) : null;
		}

		/// <summary>
		/// The reward still to collect for the mission, from PlayerMissionPendingReward.
		/// </summary>
		protected override void AddExtraData(PlayerMetaMissionData data) {
			if(data != null && gameDB != null) {
				// Linear scan over every pending reward row. The first row with the mission id
				// wins; if none matches, pendingReward is left untouched.
				foreach(ZalvaNex.PlayerMissionPendingReward row in gameDB.PlayerMissionPendingRewardTable.GetRows().Values) {
					if(row.missionIdKeyVal == data.id) {
						data.pendingReward = new PlayerMetaMissionPendingRewardData { id = row.rewardIdKeyVal };
						break;
					}
				}
			}
		}

		/// <summary>
		/// Never returns null: with no database or no matching rows, the list is empty. Each match
		/// is rebuilt through GetData from the row key.
		/// </summary>
		public List<PlayerMetaMissionData> GetPlayerMetaMissions(string playerId) {
			List<PlayerMetaMissionData> missions = new List<PlayerMetaMissionData>();
			if(gameDB != null) {
				foreach(KeyValuePair<string, ZalvaNex.PlayerMetaMission> row in gameDB.PlayerMetaMissionTable.GetRows()) {
					if(row.Value.playerIdKeyVal == playerId) {
						missions.Add(GetData(row.Key));
					}
				}
			}
			return missions;
		}
	}
}
