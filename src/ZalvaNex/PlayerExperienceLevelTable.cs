/*
 * Holds the PlayerExperienceLevel table. It registers a float experienceToNextLevel and a rewardId
 * reference into ProductReward, and it returns either one typed row by key or a typed copy of all
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class PlayerExperienceLevelTable : TableBase
	{
		public PlayerExperienceLevelTable(Func<string, RowBase> rowFactory) : base(PlayerExperienceLevelSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerExperienceLevelSchema.FieldexperienceToNextLevel, new FieldBase(PlayerExperienceLevelSchema.FieldexperienceToNextLevel, FieldType.Float, false, null) },
				{ PlayerExperienceLevelSchema.FieldrewardId, new FieldBase(PlayerExperienceLevelSchema.FieldrewardId, FieldType.Reference, false, "ProductReward") },
			};
		}

		/// <summary>
		/// Returns false both when the key is absent and when the stored row is not a
		/// PlayerExperienceLevel, because the as-cast then gives null; row is set to null first
		/// because an out parameter must be assigned on every path.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerExperienceLevel row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerExperienceLevel;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerExperienceLevel> GetRows()
		{
			// Builds a fresh dictionary holding the same row objects on each call. The cast is
			// direct, so a row of another type throws InvalidCastException here instead of being
			// skipped.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerExperienceLevel)entry.Value);
		}
	}
}
