/*
 * Defines the StoryStep table, whose three fields are two references to other tables and one plain
 * string, and a row class that returns each field as a string. Story.stepsVal fetches these rows
 * through GetByKey.
 */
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
			// In each FieldBase the last argument is the target table name for Reference fields
			// and null for the String field; every field passes false as the third argument.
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
	}

	public class StoryStep : RowBase
	{
		public StoryStep(string key, GameDB gameDB) : base(key)
		{
		}

		public string textKeyVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.Fieldtext), typeof(string)); } }
		public string reactionTriggerVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.FieldreactionTrigger), typeof(string)); } }
		/// <summary>
		/// Returns the Character key, not the row; a null stored value comes back as null.
		/// </summary>
		public string characterKeyVal { get { return (string)Convert.ChangeType(GetValue(StoryStepSchema.Fieldcharacter), typeof(string)); } }
	}
}
