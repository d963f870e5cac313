using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StoryStepSchema
	{
		public static string TableName = "StoryStep";
		public static string Fieldtext = "text";
		public static string FieldreactionTrigger = "reactionTrigger";
		public static string Fieldcharacter = "character";
	}

	public class StoryStepTable : TableBase
	{
		public StoryStepTable(Func<string, RowBase> rowFactory) : base(StoryStepSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StoryStepSchema.Fieldtext, new FieldBase(StoryStepSchema.Fieldtext, FieldType.Reference, false, "LocalizationKey") },
				{ StoryStepSchema.FieldreactionTrigger, new FieldBase(StoryStepSchema.FieldreactionTrigger, FieldType.String, false, null) },
				{ StoryStepSchema.Fieldcharacter, new FieldBase(StoryStepSchema.Fieldcharacter, FieldType.Reference, false, "Character") },
			};
		}

		public StoryStep GetByKey(string key)
		{
			return m_data[key] as StoryStep;
		}

		public bool TryGetByKey(string key, out StoryStep row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StoryStep;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, StoryStep> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StoryStep)entry.Value);
		}
	}

	public class StoryStep : RowBase
	{
		private GameDB m_gameDB;

		public StoryStep(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string textKeyVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.Fieldtext), typeof(string)); } }
		public LocalizationKey textVal { get { return textKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(textKeyVal) : null; } }
		public string reactionTriggerVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.FieldreactionTrigger), typeof(string)); } }
		public string characterKeyVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.Fieldcharacter), typeof(string)); } }
		public Character characterVal { get { return characterKeyVal != null ? m_gameDB.CharacterTable.GetByKey(characterKeyVal) : null; } }
	}
}
