/*
 * Keeps PlayerPlace rows that link Player, Place and Map references with a RecipeState enum value
 * and a list of Recipe references. The table registers the five fields, including one list-valued
 * reference, and offers typed lookup by key or in bulk. The row exposes the player and place keys,
 * the enum, and the recipe list, which is rebuilt on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerPlaceSchema
	{
		public static string TableName = "PlayerPlace";
		public static string FieldplayerId = "playerId";
		public static string FieldplaceId = "placeId";
		public static string FieldmapId = "mapId";
		public static string Fieldstate = "state";
		public static string Fieldrecipes = "recipes";
	}

	public class PlayerPlaceTable : TableBase
	{
		public PlayerPlaceTable(Func<string, RowBase> rowFactory) : base(PlayerPlaceSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// recipes is passed true as the third argument and is read back as a list by
			// recipesKeyVal, and state passes the enum Type where references pass a table name.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerPlaceSchema.FieldplayerId, new FieldBase(PlayerPlaceSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerPlaceSchema.FieldplaceId, new FieldBase(PlayerPlaceSchema.FieldplaceId, FieldType.Reference, false, "Place") },
				{ PlayerPlaceSchema.FieldmapId, new FieldBase(PlayerPlaceSchema.FieldmapId, FieldType.Reference, false, "Map") },
				{ PlayerPlaceSchema.Fieldstate, new FieldBase(PlayerPlaceSchema.Fieldstate, FieldType.Enum, false, typeof(Priravex.BSM.UI.RecipeState)) },
				{ PlayerPlaceSchema.Fieldrecipes, new FieldBase(PlayerPlaceSchema.Fieldrecipes, FieldType.Reference, true, "Recipe") },
			};
		}

		/// <summary>
		/// Returns false when the key is absent or when its row is not a PlayerPlace, so a true
		/// result always comes with a non-null row.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerPlace row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerPlace;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerPlace> GetRows()
		{
			// The direct cast throws InvalidCastException on the first row of another type, so
			// none of the copy is returned.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerPlace)entry.Value);
		}
	}

	public class PlayerPlace : RowBase
	{
		public PlayerPlace(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerPlaceSchema.FieldplayerId), typeof(string)); } }
		public string placeIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerPlaceSchema.FieldplaceId), typeof(string)); } }
		/// <summary>
		/// This is a direct unboxing cast, so the stored object must be a boxed RecipeState or the
		/// cast throws.
		/// </summary>
		public Priravex.BSM.UI.RecipeState stateVal { get { return (Priravex.BSM.UI.RecipeState)GetValue(PlayerPlaceSchema.Fieldstate); } }
		/// <summary>
		/// The stored value must be a List&lt;object&gt;; any other value makes the as-cast null
		/// and Select throws ArgumentNullException. Each element goes through Convert.ChangeType,
		/// so a list of 2 recipe keys yields a new 2-item string list on every read.
		/// </summary>
		public List<string> recipesKeyVal { get { return (GetValue(PlayerPlaceSchema.Fieldrecipes) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
	}
}
