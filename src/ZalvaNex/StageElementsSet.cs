/*
 * Declares the StageElementsSet table, whose two fields are lists of references to StageElement
 * and StageObstacle rows, and resolves those lists. The fields given true as the third FieldBase
 * argument are the ones this row reads back as List<object>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageElementsSetSchema
	{
		public static string TableName = "StageElementsSet";
		public static string Fieldelements = "elements";
		public static string Fieldobstacles = "obstacles";
	}

	public class StageElementsSetTable : TableBase
	{
		public StageElementsSetTable(Func<string, RowBase> rowFactory) : base(StageElementsSetSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageElementsSetSchema.Fieldelements, new FieldBase(StageElementsSetSchema.Fieldelements, FieldType.Reference, true, "StageElement") },
				{ StageElementsSetSchema.Fieldobstacles, new FieldBase(StageElementsSetSchema.Fieldobstacles, FieldType.Reference, true, "StageObstacle") },
			};
		}

		public StageElementsSet GetByKey(string key)
		{
			return m_data[key] as StageElementsSet;
		}
	}

	public class StageElementsSet : RowBase
	{
		private GameDB m_gameDB;

		public StageElementsSet(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		/// <summary>
		/// The as cast gives null if the stored value is not a List&lt;object&gt;, and Select on
		/// null then throws ArgumentNullException. Each element is converted to a string, with null
		/// elements kept as null.
		/// </summary>
		public List<string> elementsKeyVal { get { return (GetValue(StageElementsSetSchema.Fieldelements) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		/// <summary>
		/// Keeps length and order, so keys ["a", null] give [row a, null]; a new list is built on
		/// each read.
		/// </summary>
		public List<StageElement> elementsVal { get { return elementsKeyVal.Select(key => key == null ? null : m_gameDB.StageElementTable.GetByKey(key)).ToList(); } }
		public List<string> obstaclesKeyVal { get { return (GetValue(StageElementsSetSchema.Fieldobstacles) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		public List<StageObstacle> obstaclesVal { get { return obstaclesKeyVal.Select(key => key == null ? null : m_gameDB.StageObstacleTable.GetByKey(key)).ToList(); } }
	}
}
