/*
 * Names the Story table's five fields and gives a Story row typed getters over them. It is the
 * only row here that keeps the GameDB, which it needs to turn its step keys into StoryStep rows
 * through the StoryStepTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StorySchema
	{
		public static string TableName = "Story";
		public static string FieldgamePlayStory = "gamePlayStory";
		public static string Fieldlevel = "level";
		public static string FieldprefabPath = "prefabPath";
		public static string FieldshowCharacterAfter = "showCharacterAfter";
		public static string Fieldsteps = "steps";
	}

	public class Story : RowBase
	{
		private GameDB m_gameDB;

		public Story(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		/// <summary>
		/// Convert.ChangeType throws InvalidCastException when the stored value is null, since bool
		/// is a value type.
		/// </summary>
		public bool gamePlayStoryVal { get { return (bool)Convert.ChangeType(GetValue(StorySchema.FieldgamePlayStory), typeof(bool)); } }
		public string levelKeyVal { get { return (string)Convert.ChangeType(GetValue(StorySchema.Fieldlevel), typeof(string)); } }
		public string prefabPathVal { get { return (string)Convert.ChangeType(GetValue(StorySchema.FieldprefabPath), typeof(string)); } }
		public bool showCharacterAfterVal { get { return (bool)Convert.ChangeType(GetValue(StorySchema.FieldshowCharacterAfter), typeof(bool)); } }
		public List<string> stepsKeyVal { get { return (GetValue(StorySchema.Fieldsteps) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		/// <summary>
		/// Builds a new list on every read; a null key stays a null entry, so the indexes line up
		/// with stepsKeyVal.
		/// </summary>
		public List<StoryStep> stepsVal { get { return stepsKeyVal.Select(key => key == null ? null : m_gameDB.StoryStepTable.GetByKey(key)).ToList(); } }
	}
}
