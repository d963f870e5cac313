/*
 * Defines the CameraShakeConfig table of four float settings and gives typed access to it.
 * CameraShakeConfigTable registers the columns and serves rows by direct key, by checked lookup or
 * as a whole. EffectTable's cameraShakeConfig column refers to this table by its name.
 * CameraShakeConfig does not keep the GameDB it receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class CameraShakeConfigSchema
	{
		public static string TableName = "CameraShakeConfig";
		public static string Fieldduration = "duration";
		public static string Fieldamount = "amount";
		public static string FielduiAmount = "uiAmount";
		public static string Fieldfrequency = "frequency";
	}

	public class CameraShakeConfigTable : TableBase
	{
		public CameraShakeConfigTable(Func<string, RowBase> rowFactory) : base(CameraShakeConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ CameraShakeConfigSchema.Fieldduration, new FieldBase(CameraShakeConfigSchema.Fieldduration, FieldType.Float, false, null) },
				{ CameraShakeConfigSchema.Fieldamount, new FieldBase(CameraShakeConfigSchema.Fieldamount, FieldType.Float, false, null) },
				{ CameraShakeConfigSchema.FielduiAmount, new FieldBase(CameraShakeConfigSchema.FielduiAmount, FieldType.Float, false, null) },
				{ CameraShakeConfigSchema.Fieldfrequency, new FieldBase(CameraShakeConfigSchema.Fieldfrequency, FieldType.Float, false, null) },
			};
		}

		/// <summary>
		/// Unlike TryGetByKey, this does no ContainsKey check, so a missing key is handled however
		/// m_data's indexer handles it. A row of another type gives null.
		/// </summary>
		public CameraShakeConfig GetByKey(string key)
		{
			return m_data[key] as CameraShakeConfig;
		}

		public bool TryGetByKey(string key, out CameraShakeConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as CameraShakeConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, CameraShakeConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (CameraShakeConfig)entry.Value);
		}
	}

	public class CameraShakeConfig : RowBase
	{
		public CameraShakeConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Each property rereads and converts the stored value on every access. A stored null
		/// throws InvalidCastException because float is a value type.
		/// </summary>
		public float durationVal { get { return (float)Convert.ChangeType(GetValue(CameraShakeConfigSchema.Fieldduration), typeof(float)); } }
		public float amountVal { get { return (float)Convert.ChangeType(GetValue(CameraShakeConfigSchema.Fieldamount), typeof(float)); } }
		public float uiAmountVal { get { return (float)Convert.ChangeType(GetValue(CameraShakeConfigSchema.FielduiAmount), typeof(float)); } }
		public float frequencyVal { get { return (float)Convert.ChangeType(GetValue(CameraShakeConfigSchema.Fieldfrequency), typeof(float)); } }
	}
}
