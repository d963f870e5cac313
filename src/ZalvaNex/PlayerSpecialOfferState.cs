/*
 * Declares the PlayerSpecialOfferState table and typed reads of its rows, linking a player to a
 * SpecialOffer row and storing a state. The state field is registered as FieldType.Enum with the
 * PlayerSpecialOfferState enum from Priravex.BSM. That enum is a different type from the row class
 * of the same name in this namespace, so both uses must be fully qualified to reach the enum.
 */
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

		public Dictionary<string, PlayerSpecialOfferState> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerSpecialOfferState)entry.Value);
		}
	}

	public class PlayerSpecialOfferState : RowBase
	{
		public PlayerSpecialOfferState(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferStateSchema.FieldplayerId), typeof(string)); } }
		public string specialOfferIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferStateSchema.FieldspecialOfferId), typeof(string)); } }
		/// <summary>
		/// Unboxes the stored value directly, with no Convert.ChangeType step, so it must already
		/// be a boxed enum value or a boxed value of its underlying type; null throws
		/// NullReferenceException.
		/// </summary>
		public Priravex.BSM.PlayerSpecialOfferState stateVal { get { return (Priravex.BSM.PlayerSpecialOfferState)GetValue(PlayerSpecialOfferStateSchema.Fieldstate); } }
	}
}
