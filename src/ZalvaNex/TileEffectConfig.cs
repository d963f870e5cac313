using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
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
			return m_data[key] as TileEffectConfig;
		}

		public bool TryGetByKey(string key, out TileEffectConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileEffectConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, TileEffectConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (TileEffectConfig)entry.Value);
		}
	}

	public class TileEffectConfig : RowBase
	{
		private GameDB m_gameDB;

		public TileEffectConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string attachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldattachEffectId), typeof(string)); } }
		public Effect attachEffectIdVal { get { return attachEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(attachEffectIdKeyVal) : null; } }
		public string collectEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldcollectEffectId), typeof(string)); } }
		public Effect collectEffectIdVal { get { return collectEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(collectEffectIdKeyVal) : null; } }
		public string damageEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddamageEffectId), typeof(string)); } }
		public Effect damageEffectIdVal { get { return damageEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(damageEffectIdKeyVal) : null; } }
		public string destroyEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddestroyEffectId), typeof(string)); } }
		public Effect destroyEffectIdVal { get { return destroyEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(destroyEffectIdKeyVal) : null; } }
		public string detachEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FielddetachEffectId), typeof(string)); } }
		public Effect detachEffectIdVal { get { return detachEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(detachEffectIdKeyVal) : null; } }
		public string lateralCollisionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldlateralCollisionId), typeof(string)); } }
		public Effect lateralCollisionIdVal { get { return lateralCollisionIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(lateralCollisionIdKeyVal) : null; } }
		public string matchedEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldmatchedEffectId), typeof(string)); } }
		public Effect matchedEffectIdVal { get { return matchedEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(matchedEffectIdKeyVal) : null; } }
		public string showEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectConfigSchema.FieldshowEffectId), typeof(string)); } }
		public Effect showEffectIdVal { get { return showEffectIdKeyVal != null ? m_gameDB.EffectTable.GetByKey(showEffectIdKeyVal) : null; } }
	}
}
