/*
 * Describes Layer rows: a LayerType, a resource path, a health count and keys into the effect,
 * sound and animation configuration tables. LayerTable registers the columns, with type as an enum
 * column bound to TelleFen.LayerType. Layer reads the values through GetValue and resolves only
 * the effect configuration, using its GameDB's LayerEffectConfigTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerSchema
	{
		public static string TableName = "Layer";
		public static string Fieldtype = "type";
		public static string FieldresourcePath = "resourcePath";
		public static string Fieldhealth = "health";
		public static string FieldeffectConfig = "effectConfig";
		public static string FieldsoundConfig = "soundConfig";
		public static string FieldanimationConfig = "animationConfig";
	}

	public class LayerTable : TableBase
	{
		public LayerTable(Func<string, RowBase> rowFactory) : base(LayerSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerSchema.Fieldtype, new FieldBase(LayerSchema.Fieldtype, FieldType.Enum, false, typeof(TelleFen.LayerType)) },
				{ LayerSchema.FieldresourcePath, new FieldBase(LayerSchema.FieldresourcePath, FieldType.String, false, null) },
				{ LayerSchema.Fieldhealth, new FieldBase(LayerSchema.Fieldhealth, FieldType.Int, false, null) },
				{ LayerSchema.FieldeffectConfig, new FieldBase(LayerSchema.FieldeffectConfig, FieldType.Reference, false, "LayerEffectConfig") },
				{ LayerSchema.FieldsoundConfig, new FieldBase(LayerSchema.FieldsoundConfig, FieldType.Reference, false, "LayerSoundConfig") },
				{ LayerSchema.FieldanimationConfig, new FieldBase(LayerSchema.FieldanimationConfig, FieldType.Reference, false, "LayerAnimationCondig") },
			};
		}

		/// <summary>
		/// Returns false for absent keys or for rows that are not a Layer; this table has no
		/// GetByKey.
		/// </summary>
		public bool TryGetByKey(string key, out Layer row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Layer;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Layer> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Layer)entry.Value);
		}
	}

	public class Layer : RowBase
	{
		private GameDB m_gameDB;

		public Layer(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		/// <summary>
		/// Unboxes instead of calling Convert.ChangeType, so the stored object must already be the
		/// enum value or its underlying integer type. Text or null makes the getter throw.
		/// </summary>
		public TelleFen.LayerType typeVal { get { return (TelleFen.LayerType)GetValue(LayerSchema.Fieldtype); } }
		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(LayerSchema.FieldresourcePath), typeof(string)); } }
		public int healthVal { get { return (int)Convert.ChangeType(GetValue(LayerSchema.Fieldhealth), typeof(int)); } }
		public string effectConfigKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerSchema.FieldeffectConfig), typeof(string)); } }
		/// <summary>
		/// A null key short-circuits to null; otherwise LayerEffectConfigTable.GetByKey runs on
		/// each access.
		/// </summary>
		public LayerEffectConfig effectConfigVal { get { return effectConfigKeyVal != null ? m_gameDB.LayerEffectConfigTable.GetByKey(effectConfigKeyVal) : null; } }
	}
}
