/*
 * Defines the LayerAnimationCondig table, whose three string columns hold idle, hit and destroy
 * trigger names. Layer's animationConfig column names this table by the same string. The table
 * registers its columns but adds no lookup methods, and the row class adds no typed properties, so
 * values are reached only through what TableBase and RowBase provide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerAnimationCondigSchema
	{
		public static string TableName = "LayerAnimationCondig";
		public static string FieldidleTrigger = "idleTrigger";
		public static string FieldhitTrigger = "hitTrigger";
		public static string FielddestroyTrigger = "destroyTrigger";
	}

	public class LayerAnimationCondigTable : TableBase
	{
		public LayerAnimationCondigTable(Func<string, RowBase> rowFactory) : base(LayerAnimationCondigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerAnimationCondigSchema.FieldidleTrigger, new FieldBase(LayerAnimationCondigSchema.FieldidleTrigger, FieldType.String, false, null) },
				{ LayerAnimationCondigSchema.FieldhitTrigger, new FieldBase(LayerAnimationCondigSchema.FieldhitTrigger, FieldType.String, false, null) },
				{ LayerAnimationCondigSchema.FielddestroyTrigger, new FieldBase(LayerAnimationCondigSchema.FielddestroyTrigger, FieldType.String, false, null) },
			};
		}
	}

	public class LayerAnimationCondig : RowBase
	{
		public LayerAnimationCondig(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
