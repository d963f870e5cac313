using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerSpecialOfferStateSchema
	{
		public static string TableName = "PlayerSpecialOfferState";
		public static string FieldplayerId = "playerId";
		public static string FieldspecialOfferId = "specialOfferId";
		public static string Fieldstate = "state";
	}

	public class PlayerSpecialOfferStateTable : TableBase
	{
		public PlayerSpecialOfferStateTable(Func<string, RowBase> rowFactory) : base(PlayerSpecialOfferStateSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerSpecialOfferStateSchema.FieldplayerId, new FieldBase(PlayerSpecialOfferStateSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerSpecialOfferStateSchema.FieldspecialOfferId, new FieldBase(PlayerSpecialOfferStateSchema.FieldspecialOfferId, FieldType.Reference, false, "SpecialOffer") },
				{ PlayerSpecialOfferStateSchema.Fieldstate, new FieldBase(PlayerSpecialOfferStateSchema.Fieldstate, FieldType.Enum, false, typeof(Priravex.BSM.PlayerSpecialOfferState)) },
			};
		}

		public PlayerSpecialOfferState GetByKey(string key)
		{
			return m_data[key] as PlayerSpecialOfferState;
		}

		public bool TryGetByKey(string key, out PlayerSpecialOfferState row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerSpecialOfferState;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerSpecialOfferState> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerSpecialOfferState)entry.Value);
		}
	}

	public class PlayerSpecialOfferState : RowBase
	{
		private GameDB m_gameDB;

		public PlayerSpecialOfferState(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferStateSchema.FieldplayerId), typeof(string)); } }
		public Player playerIdVal { get { return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null; } }
		public string specialOfferIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferStateSchema.FieldspecialOfferId), typeof(string)); } }
		public SpecialOffer specialOfferIdVal { get { return specialOfferIdKeyVal != null ? m_gameDB.SpecialOfferTable.GetByKey(specialOfferIdKeyVal) : null; } }
		public Priravex.BSM.PlayerSpecialOfferState stateVal { get { return (Priravex.BSM.PlayerSpecialOfferState)GetValue(PlayerSpecialOfferStateSchema.Fieldstate); } }
	}
}
