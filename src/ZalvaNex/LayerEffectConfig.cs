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

		public LayerEffectConfig GetByKey(string key)
		{
			return m_data[key] as LayerEffectConfig;
		}

		public bool TryGetByKey(string key, out LayerEffectConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerEffectConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerEffectConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerEffectConfig)entry.Value);
		}
	}

	public class LayerEffectConfig : RowBase
	{
		private GameDB m_gameDB;

		public LayerEffectConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string attachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldattachEffectId), typeof(string)); } }
		public Effect attachEffectIdVal { get { return attachEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(attachEffectIdKeyVal) : null; } }
		public string collectEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldcollectEffectId), typeof(string)); } }
		public Effect collectEffectIdVal { get { return collectEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(collectEffectIdKeyVal) : null; } }
		public string damageEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddamageEffectId), typeof(string)); } }
		public Effect damageEffectIdVal { get { return damageEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(damageEffectIdKeyVal) : null; } }
		public string destroyEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddestroyEffectId), typeof(string)); } }
		public Effect destroyEffectIdVal { get { return destroyEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(destroyEffectIdKeyVal) : null; } }
		public string detachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FielddetachEffectId), typeof(string)); } }
		public Effect detachEffectIdVal { get { return detachEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(detachEffectIdKeyVal) : null; } }
		public string lateralCollisionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldlateralCollisionId), typeof(string)); } }
		public Effect lateralCollisionIdVal { get { return lateralCollisionIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(lateralCollisionIdKeyVal) : null; } }
		public string matchedEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldmatchedEffectId), typeof(string)); } }
		public Effect matchedEffectIdVal { get { return matchedEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(matchedEffectIdKeyVal) : null; } }
		public string showEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerEffectConfigSchema.FieldshowEffectId), typeof(string)); } }
		public Effect showEffectIdVal { get { return showEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(showEffectIdKeyVal) : null; } }
	}
}
