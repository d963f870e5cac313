/*
 * Keeps PlayerInventory rows that link a Player reference to a Product reference with an int
 * amount. The table registers those three fields under internal keys and gives typed access to one
 * row or to all rows. Each row reads its stored values back through GetValue and converts them to
 * string or int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerInventorySchema
	{
		public static string TableName = "PlayerInventory";
		public static string FieldplayerId = "playerId";
		public static string FieldproductId = "productId";
		public static string Fieldamount = "amount";
	}

	public class PlayerInventoryTable : TableBase
	{
		public PlayerInventoryTable(Func<string, RowBase> rowFactory) : base(PlayerInventorySchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerInventorySchema.FieldplayerId, new FieldBase(PlayerInventorySchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerInventorySchema.FieldproductId, new FieldBase(PlayerInventorySchema.FieldproductId, FieldType.Reference, false, "Product") },
				{ PlayerInventorySchema.Fieldamount, new FieldBase(PlayerInventorySchema.Fieldamount, FieldType.Int, false, null) },
			};
		}

		/// <summary>
		/// Checks ContainsKey first so an absent key returns false without reading m_data; the
		/// as-cast then rejects rows of the wrong type.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerInventory row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerInventory;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerInventory> GetRows()
		{
			// Each call copies the key-to-row pairs into a new dictionary, and an empty table
			// gives an empty dictionary.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerInventory)entry.Value);
		}
	}

	public class PlayerInventory : RowBase
	{
		public PlayerInventory(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerInventorySchema.FieldplayerId), typeof(string)); } }
		public string productIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerInventorySchema.FieldproductId), typeof(string)); } }
		/// <summary>
		/// Convert.ChangeType turns a stored long or a numeric string such as 12 into the int 12,
		/// but a value above int.MaxValue throws OverflowException and a null throws
		/// InvalidCastException.
		/// </summary>
		public int amountVal { get { return (int)Convert.ChangeType(GetValue(PlayerInventorySchema.Fieldamount), typeof(int)); } }
	}
}
