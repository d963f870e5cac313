/*
 * Registers the field layout for the metagame game-mode table and gives typed lookups over the
 * rows TableBase keeps in m_data by string key. Unlike the other config tables, it passes
 * KeyType.NAME_STRING and "GameMode" to the base.
 */
namespace ZalvaNexLogic
{
	using System.Collections.Generic;
	using System.Linq;
	using GameDBLibrary;
	public class MetagameGameModeTable : TableBase
	{
		/// <summary>
		/// Both fields are STRING and carry "Turn" as their last argument. Only turns has the third
		/// flag set, the same flag that MissionConfig sets on its list-read rerollPrice field.
		/// </summary>
		public MetagameGameModeTable(System.Func<string, RowBase> rowFactory) : base(MetagameGameModeSchema.TableName, KeyType.NAME_STRING, "GameMode", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{ 
				{ MetagameGameModeSchema.FieldInitializationTurn, new FieldBase(MetagameGameModeSchema.FieldInitializationTurn, FieldType.STRING, false, "Turn") },
				{ MetagameGameModeSchema.Fieldturns, new FieldBase(MetagameGameModeSchema.Fieldturns, FieldType.STRING, true, "Turn") }
			};
		}
		
		public MetagameGameMode GetByKey(string key)
		{
			return m_data[key] as MetagameGameMode;
		}
		
		public bool TryGetByKey(string key, out MetagameGameMode row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as MetagameGameMode;
				return row != null;
			}
			return false;
		}
		
		public Dictionary<string, MetagameGameMode> GetRows()
		{
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (MetagameGameMode)entry.Value);
		}
	}
}
