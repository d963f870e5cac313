/*
 * Describes the Booster table of a GameDB and gives typed access to its rows. BoosterSchema holds
 * the table and column names. BoosterTable registers each column's type and, for references, the
 * table it points to. Booster reads one row's stored values through RowBase.GetValue and converts
 * them into typed properties. Reference columns come back as key strings. For thumbnail, locked
 * thumbnail and show effect, the row also resolves the key through its GameDB, so those tables
 * must be reachable from that database before these properties are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class BoosterSchema
	{
		public static string TableName = "Booster";
		public static string FieldgameName = "gameName";
		public static string Fielddescription = "description";
		public static string Fieldthumbnail = "thumbnail";
		public static string FieldlockedThumbnail = "lockedThumbnail";
		public static string FieldshowEffect = "showEffect";
		public static string FieldshowLifetime = "showLifetime";
		public static string FielddelayToShowEffect = "delayToShowEffect";
		public static string FielddelayToShowActions = "delayToShowActions";
	}

	public class BoosterTable : TableBase
	{
		public BoosterTable(Func<string, RowBase> rowFactory) : base(BoosterSchema.TableName, KeyType.None, null, rowFactory)
		{
			// The third FieldBase argument is false for every column here, marking single values
			// rather than lists. The last argument names the referenced table for Reference
			// columns and is null for plain ones.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ BoosterSchema.FieldgameName, new FieldBase(BoosterSchema.FieldgameName, FieldType.String, false, null) },
				{ BoosterSchema.Fielddescription, new FieldBase(BoosterSchema.Fielddescription, FieldType.Reference, false, "LocalizationKey") },
				{ BoosterSchema.Fieldthumbnail, new FieldBase(BoosterSchema.Fieldthumbnail, FieldType.Reference, false, "Thumbnail") },
				{ BoosterSchema.FieldlockedThumbnail, new FieldBase(BoosterSchema.FieldlockedThumbnail, FieldType.Reference, false, "Thumbnail") },
				{ BoosterSchema.FieldshowEffect, new FieldBase(BoosterSchema.FieldshowEffect, FieldType.Reference, false, "Effect") },
				{ BoosterSchema.FieldshowLifetime, new FieldBase(BoosterSchema.FieldshowLifetime, FieldType.Float, false, null) },
				{ BoosterSchema.FielddelayToShowEffect, new FieldBase(BoosterSchema.FielddelayToShowEffect, FieldType.Float, false, null) },
				{ BoosterSchema.FielddelayToShowActions, new FieldBase(BoosterSchema.FielddelayToShowActions, FieldType.Float, false, null) },
			};
		}

		public Booster GetByKey(string key)
		{
			// The `as` cast makes a stored row of another type yield null instead of throwing.
			return m_data[key] as Booster;
		}

		public bool TryGetByKey(string key, out Booster row)
		{
			row = null;
			// Returns false both for a missing key and for a row that is not a Booster, leaving
			// row null in either case.
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Booster;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Booster> GetRows()
		{
			// Builds a new dictionary on every call, and the explicit cast throws
			// InvalidCastException if any stored row is not a Booster.
			return m_data.ToDictionary(entry => entry.Key, entry => (Booster)entry.Value);
		}
	}

	public class Booster : RowBase
	{
		private GameDB m_gameDB;

		public Booster(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string gameNameVal { get { return (string)Convert.ChangeType(GetValue(BoosterSchema.FieldgameName), typeof(string)); } }
		public string descriptionKeyVal { get { return (string)Convert.ChangeType(GetValue(BoosterSchema.Fielddescription), typeof(string)); } }
		public string thumbnailKeyVal { get { return (string)Convert.ChangeType(GetValue(BoosterSchema.Fieldthumbnail), typeof(string)); } }
		/// <summary>
		/// A null key gives null without a lookup; otherwise ThumbnailTable is searched again on
		/// every access.
		/// </summary>
		public Thumbnail thumbnailVal { get { return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null; } }
		public string lockedThumbnailKeyVal { get { return (string)Convert.ChangeType(GetValue(BoosterSchema.FieldlockedThumbnail), typeof(string)); } }
		public Thumbnail lockedThumbnailVal { get { return lockedThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(lockedThumbnailKeyVal) : null; } }
		public string showEffectKeyVal { get { return (string)Convert.ChangeType(GetValue(BoosterSchema.FieldshowEffect), typeof(string)); } }
		public Effect showEffectVal { get { return showEffectKeyVal != null ? m_gameDB.EffectTable.GetByKey(showEffectKeyVal) : null; } }
		/// <summary>
		/// Convert.ChangeType narrows whatever numeric value is stored, so a double 0.25 becomes
		/// 0.25f. A null value throws InvalidCastException, since float cannot be null.
		/// </summary>
		public float showLifetimeVal { get { return (float)Convert.ChangeType(GetValue(BoosterSchema.FieldshowLifetime), typeof(float)); } }
		public float delayToShowEffectVal { get { return (float)Convert.ChangeType(GetValue(BoosterSchema.FielddelayToShowEffect), typeof(float)); } }
		public float delayToShowActionsVal { get { return (float)Convert.ChangeType(GetValue(BoosterSchema.FielddelayToShowActions), typeof(float)); } }
	}
}
