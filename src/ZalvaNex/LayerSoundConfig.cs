/*
 * Defines the LayerSoundConfig table, which has three string fields: showTrigger, damageTrigger
 * and destroyTrigger. Its row class forwards only its key to RowBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerSoundConfigSchema
	{
		public static string TableName = "LayerSoundConfig";
		public static string FieldshowTrigger = "showTrigger";
		public static string FielddamageTrigger = "damageTrigger";
		public static string FielddestroyTrigger = "destroyTrigger";
	}

	public class LayerSoundConfigTable : TableBase
	{
		/// <summary>
		/// Unlike the Layer-keyed tables, this one uses KeyType.None and passes null where they
		/// pass a key table name.
		/// </summary>
		public LayerSoundConfigTable(Func<string, RowBase> rowFactory) : base(LayerSoundConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			// Each entry's dictionary key and its FieldBase name come from the same schema
			// constant, which keeps lookups by name aligned with the field's own name.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerSoundConfigSchema.FieldshowTrigger, new FieldBase(LayerSoundConfigSchema.FieldshowTrigger, FieldType.String, false, null) },
				{ LayerSoundConfigSchema.FielddamageTrigger, new FieldBase(LayerSoundConfigSchema.FielddamageTrigger, FieldType.String, false, null) },
				{ LayerSoundConfigSchema.FielddestroyTrigger, new FieldBase(LayerSoundConfigSchema.FielddestroyTrigger, FieldType.String, false, null) },
			};
		}
	}

	public class LayerSoundConfig : RowBase
	{
		public LayerSoundConfig(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
