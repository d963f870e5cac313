/*
 * Describes LayerEffectConfig rows, each naming the effects a layer uses for attach, collect,
 * damage, destroy, detach, lateral collision, match and show. Every column is a single reference
 * into the Effect table. Layer.effectConfigVal reaches a row through
 * LayerEffectConfigTable.GetByKey. The row's properties return raw Effect keys, which can then be
 * resolved with EffectTable.GetByKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerEffectConfigSchema
	{
		public static string TableName = "LayerEffectConfig";
		public static string FieldattachEffectId = "attachEffectId";
		public static string FieldcollectEffectId = "collectEffectId";
		public static string FielddamageEffectId = "damageEffectId";
		public static string FielddestroyEffectId = "destroyEffectId";
		public static string FielddetachEffectId = "detachEffectId";
		public static string FieldlateralCollisionId = "lateralCollisionId";
		public static string FieldmatchedEffectId = "matchedEffectId";
		public static string FieldshowEffectId = "showEffectId";
	}

	public class LayerEffectConfigTable : TableBase
	{
		public LayerEffectConfigTable(Func<string, RowBase> rowFactory) : base(LayerEffectConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			// lateralCollisionId is the only column without "Effect" in its name, yet it targets
			// the Effect table like the other seven.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerEffectConfigSchema.FieldattachEffectId, new FieldBase(LayerEffectConfigSchema.FieldattachEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FieldcollectEffectId, new FieldBase(LayerEffectConfigSchema.FieldcollectEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FielddamageEffectId, new FieldBase(LayerEffectConfigSchema.FielddamageEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FielddestroyEffectId, new FieldBase(LayerEffectConfigSchema.FielddestroyEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FielddetachEffectId, new FieldBase(LayerEffectConfigSchema.FielddetachEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FieldlateralCollisionId, new FieldBase(LayerEffectConfigSchema.FieldlateralCollisionId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FieldmatchedEffectId, new FieldBase(LayerEffectConfigSchema.FieldmatchedEffectId, FieldType.Reference, false, "Effect") },
				{ LayerEffectConfigSchema.FieldshowEffectId, new FieldBase(LayerEffectConfigSchema.FieldshowEffectId, FieldType.Reference, false, "Effect") },
			};
		}

		/// <summary>
		/// There is no ContainsKey check, so a missing key is handled however m_data's indexer
		/// handles it, and a row of another type gives null. Layer.effectConfigVal calls this
		/// method.
		/// </summary>
		public LayerEffectConfig GetByKey(string key)
		{
			return m_data[key] as LayerEffectConfig;
		}
	}

	public class LayerEffectConfig : RowBase
	{
		/// <summary>
		/// The GameDB argument is dropped because the row never resolves its Effect keys itself.
		/// </summary>
		public LayerEffectConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Each property converts the stored key with Convert.ChangeType; a null stored value comes
		/// back as null, since string is a reference type.
		/// </summary>
		public string attachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldattachEffectId), typeof(string)); } }
		public string collectEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldcollectEffectId), typeof(string)); } }
		public string damageEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddamageEffectId), typeof(string)); } }
		public string destroyEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddestroyEffectId), typeof(string)); } }
		public string detachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddetachEffectId), typeof(string)); } }
		public string lateralCollisionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldlateralCollisionId), typeof(string)); } }
		public string matchedEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldmatchedEffectId), typeof(string)); } }
		public string showEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldshowEffectId), typeof(string)); } }
	}
}
