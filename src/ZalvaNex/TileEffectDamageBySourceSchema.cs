/*
 * Names the four fields of the TileEffectDamageBySource table and gives its row class typed
 * getters: three keys returned as strings and one flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class TileEffectDamageBySourceSchema
	{
		public static string TableName = "TileEffectDamageBySource";
		public static string FieldeffectId = "effectId";
		public static string FieldremoveDestroyEffect = "removeDestroyEffect";
		public static string FieldsourceId = "sourceId";
		public static string FieldtileId = "tileId";
	}

	public class TileEffectDamageBySource : RowBase
	{
		/// <summary>
		/// The gameDB argument is ignored; the row holds only its key through the base.
		/// </summary>
		public TileEffectDamageBySource(string key, GameDB gameDB) : base(key)
		{
		}

		public string effectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectDamageBySourceSchema.FieldeffectId), typeof(string)); } }
		/// <summary>
		/// A null stored value throws InvalidCastException, because Convert.ChangeType cannot turn
		/// null into bool; the string getters return null instead.
		/// </summary>
		public bool removeDestroyEffectVal { get { return (bool)Convert.ChangeType(GetValue(TileEffectDamageBySourceSchema.FieldremoveDestroyEffect), typeof(bool)); } }
		public string sourceIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectDamageBySourceSchema.FieldsourceId), typeof(string)); } }
		public string tileIdKeyVal { get { return (string)Convert.ChangeType(GetValue(TileEffectDamageBySourceSchema.FieldtileId), typeof(string)); } }
	}
}
