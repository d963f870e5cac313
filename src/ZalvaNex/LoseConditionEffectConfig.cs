// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// Effects to play for a lose condition, one row per condition key.
	/// </summary>
	public class LoseConditionEffectConfig : RowBase
	{

		private GameDB m_gameDB;

		public LoseConditionEffectConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		/// <summary>
		/// The string passed to Convert.ChangeType must convert to string; a null stored value
		/// gives a null key.
		/// </summary>
		public string completedEffectIdKeyVal { get { return Convert.ChangeType(GetValue(LoseConditionEffectConfigSchema.FieldcompletedEffectId), typeof(string)) as string; } }
		/// <summary>
		/// A null key gives a null Effect; a key missing from the Effect table throws.
		/// </summary>
		public Effect completedEffectIdVal { get { return completedEffectIdKeyVal == null ? null : m_gameDB.EffectTable.GetByKey(completedEffectIdKeyVal); } }
		public string stepEffectIdKeyVal { get { return Convert.ChangeType(GetValue(LoseConditionEffectConfigSchema.FieldstepEffectId), typeof(string)) as string; } }
		/// <summary>
		/// Resolved again from the key on every read, so nothing is cached.
		/// </summary>
		public Effect stepEffectIdVal { get { return stepEffectIdKeyVal == null ? null : m_gameDB.EffectTable.GetByKey(stepEffectIdKeyVal); } }
    }
 }
