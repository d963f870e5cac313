/*
 * Keeps one set of effect settings per key. The TileEffectConfig table registers eight fields, all
 * references into the Effect table, and the row class returns each as the referenced key string
 * rather than the Effect row. Lookups go straight to the stored rows, and every getter converts
 * the raw value again on each read. The schema strings serve both as the field-dictionary keys and
 * as the names handed to FieldBase, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	/// <summary>
	/// The names are writable static strings, so reassigning one changes which field every table
	/// and row below looks up.
	/// </summary>
	public static class TileEffectConfigSchema
	{
		public static string TableName = "TileEffectConfig";
		public static string FieldattachEffectId = "attachEffectId";
		public static string FieldcollectEffectId = "collectEffectId";
		public static string FielddamageEffectId = "damageEffectId";
		public static string FielddestroyEffectId = "destroyEffectId";
		public static string FielddetachEffectId = "detachEffectId";
		public static string FieldlateralCollisionId = "lateralCollisionId";
		public static string FieldmatchedEffectId = "matchedEffectId";
		public static string FieldshowEffectId = "showEffectId";
	}

	public class TileEffectConfigTable : TableBase
	{
		public TileEffectConfigTable(Func<string, RowBase> rowFactory) : base(TileEffectConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			// Assigned after the base constructor has run, so nothing in that constructor can see
			// these fields. Each FieldBase gets the field name, Reference, false and the target
			// table name.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ TileEffectConfigSchema.FieldattachEffectId, new FieldBase(TileEffectConfigSchema.FieldattachEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FieldcollectEffectId, new FieldBase(TileEffectConfigSchema.FieldcollectEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FielddamageEffectId, new FieldBase(TileEffectConfigSchema.FielddamageEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FielddestroyEffectId, new FieldBase(TileEffectConfigSchema.FielddestroyEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FielddetachEffectId, new FieldBase(TileEffectConfigSchema.FielddetachEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FieldlateralCollisionId, new FieldBase(TileEffectConfigSchema.FieldlateralCollisionId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FieldmatchedEffectId, new FieldBase(TileEffectConfigSchema.FieldmatchedEffectId, FieldType.Reference, false, "Effect") },
				{ TileEffectConfigSchema.FieldshowEffectId, new FieldBase(TileEffectConfigSchema.FieldshowEffectId, FieldType.Reference, false, "Effect") },
			};
		}

		public TileEffectConfig GetByKey(string key)
		{
			// Indexes the stored rows without checking for the key, unlike the TryGetByKey lookups
			// of other tables; the as cast yields null for a row of another type.
			return m_data[key] as TileEffectConfig;
		}
	}

	public class TileEffectConfig : RowBase
	{
		public TileEffectConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Gives the Effect key as text, and null when nothing is stored.
		/// </summary>
		public string attachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldattachEffectId), typeof(string)); } }
		public string collectEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldcollectEffectId), typeof(string)); } }
		public string damageEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddamageEffectId), typeof(string)); } }
		public string destroyEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddestroyEffectId), typeof(string)); } }
		public string detachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddetachEffectId), typeof(string)); } }
		public string lateralCollisionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldlateralCollisionId), typeof(string)); } }
		public string matchedEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldmatchedEffectId), typeof(string)); } }
		public string showEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldshowEffectId), typeof(string)); } }
	}
}
