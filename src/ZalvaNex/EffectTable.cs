/*
 * Registers the columns of the Effect table and gives typed access to its rows. Two columns are
 * references stored as keys: cameraShakeConfig points into CameraShakeConfig and soundConfig into
 * EffectSoundConfig. The rest are floats, flags and a resource path. Booster.showEffectVal
 * resolves its key through GetByKey here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class EffectTable : TableBase
	{
		public EffectTable(Func<string, RowBase> rowFactory) : base(EffectSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ EffectSchema.FieldcameraShakeConfig, new FieldBase(EffectSchema.FieldcameraShakeConfig, FieldType.Reference, false, "CameraShakeConfig") },
				{ EffectSchema.Fielddelay, new FieldBase(EffectSchema.Fielddelay, FieldType.Float, false, null) },
				{ EffectSchema.FieldisWinConditionEffect, new FieldBase(EffectSchema.FieldisWinConditionEffect, FieldType.Bool, false, null) },
				{ EffectSchema.Fieldloop, new FieldBase(EffectSchema.Fieldloop, FieldType.Bool, false, null) },
				{ EffectSchema.FieldresourcePath, new FieldBase(EffectSchema.FieldresourcePath, FieldType.String, false, null) },
				{ EffectSchema.FieldsoundConfig, new FieldBase(EffectSchema.FieldsoundConfig, FieldType.Reference, false, "EffectSoundConfig") },
				{ EffectSchema.Fieldtime, new FieldBase(EffectSchema.Fieldtime, FieldType.Float, false, null) },
				{ EffectSchema.Fieldunparented, new FieldBase(EffectSchema.Fieldunparented, FieldType.Bool, false, null) },
			};
		}

		public Effect GetByKey(string key)
		{
			return m_data[key] as Effect;
		}

		public bool TryGetByKey(string key, out Effect row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Effect;
				return row != null;
			}
			return false;
		}

		/// <summary>
		/// Creates a new dictionary on each call; a row that is not an Effect makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public Dictionary<string, Effect> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Effect)entry.Value);
		}
	}
}
