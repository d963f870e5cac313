using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNexLogic
{
	public static class CleanConfigSchema
	{
		public static string TableName = "CleanConfig";
		public static string FieldcleanAll = "cleanAll";
		public static string FieldcleanBoard = "cleanBoard";
		public static string FieldcleanBounds = "cleanBounds";
		public static string FieldcleanStage = "cleanStage";
		public static string FieldcleanStageElements = "cleanStageElements";
		public static string FieldcleanTileCollector = "cleanTileCollector";
	}

	public class CleanConfig : RowBase
	{
		private GameDB m_gameDB;

		public CleanConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public bool cleanAllVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanAll), typeof(bool)); } }
		public bool cleanBoardVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanBoard), typeof(bool)); } }
		public bool cleanBoundsVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanBounds), typeof(bool)); } }
		public bool cleanStageVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanStage), typeof(bool)); } }
		public bool cleanStageElementsVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanStageElements), typeof(bool)); } }
		public bool cleanTileCollectorVal { get { return (bool)Convert.ChangeType(GetValue(CleanConfigSchema.FieldcleanTileCollector), typeof(bool)); } }
	}
}
