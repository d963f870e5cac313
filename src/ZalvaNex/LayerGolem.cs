/*
 * Defines the LayerGolem table: the schema class names the table and its two fields, the table
 * class registers an int damageToOpen and a string openTrigger with TableBase, and the row class
 * passes its key to RowBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerGolemSchema
	{
		public static string TableName = "LayerGolem";
		public static string FielddamageToOpen = "damageToOpen";
		public static string FieldopenTrigger = "openTrigger";
	}

	public class LayerGolemTable : TableBase
	{
		/// <summary>
		/// KeyType.Reference is paired with the Layer table name, and rowFactory goes to TableBase
		/// unchanged.
		/// </summary>
		public LayerGolemTable(Func<string, RowBase> rowFactory) : base(LayerGolemSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerGolemSchema.FielddamageToOpen, new FieldBase(LayerGolemSchema.FielddamageToOpen, FieldType.Int, false, null) },
				{ LayerGolemSchema.FieldopenTrigger, new FieldBase(LayerGolemSchema.FieldopenTrigger, FieldType.String, false, null) },
			};
		}
	}

	public class LayerGolem : RowBase
	{
		public LayerGolem(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
