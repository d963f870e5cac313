/*
 * Names the CleanConfig table and its six fields, and declares a row class with only a
 * constructor, so no typed getters read these fields.
 */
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
		/// <summary>
		/// The gameDB argument is not kept.
		/// </summary>
		public CleanConfig(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
