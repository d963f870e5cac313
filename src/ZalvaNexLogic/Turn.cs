/*
 * Defines the Turn table, whose rows link to a next Turn and to a list of Phase rows. Link fields
 * store keys. The Val properties resolve those keys through each row's GameDB, using its TurnTable
 * and PhaseTable.
 */
namespace ZalvaNexLogic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GameDBLibrary;
	
	public static class TurnSchema
	{
		public static string TableName = "Turn";
		public static string KeyTurnWin = "TurnWin";
		public static string KeyTurnSetupMultiBoard = "TurnSetupMultiBoard";
		public static string KeyTurnSetup = "TurnSetup";
		public static string KeyTurnLose = "TurnLose";
		public static string KeyTurnFinish = "TurnFinish";
		public static string KeyTurnWinMultiBoard = "TurnWinMultiBoard";
		public static string KeyTurnMetaGameInit = "TurnMetaGameInit";
		public static string KeyTurnDefault = "TurnDefault";
		public static string KeyTurnMetaGameChecker = "TurnMetaGameChecker";
		public static string KeyTurnChangeBoard = "TurnChangeBoard";
		public static string KeyTurnSetupInfinite = "TurnSetupInfinite";
		public static string FielddefaultNextTurn = "defaultNextTurn";
		public static string Fieldloop = "loop";
		public static string Fieldphases = "phases";
	}

	public class Turn : RowBase
	{
		private GameDB m_gameDB;

		public Turn(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		public string defaultNextTurnKeyVal { get { return (string)Convert.ChangeType(GetValue(TurnSchema.FielddefaultNextTurn), typeof(string)); } }
		/// <summary>
		/// ChangeType passes a null value through as null, so an unset link yields null instead of
		/// a table lookup.
		/// </summary>
		public Turn defaultNextTurnVal { get { return defaultNextTurnKeyVal!=null?m_gameDB.TurnTable.GetByKey(defaultNextTurnKeyVal):null; } }
		public bool loopVal { get { return (bool)Convert.ChangeType(GetValue(TurnSchema.Fieldloop), typeof(bool)); } }
		/// <summary>
		/// Expects the stored value as a List&lt;object&gt; and converts each element to a string
		/// key, keeping the order.
		/// </summary>
		public List<string> phasesKeyVal { get { return (base.GetValue(TurnSchema.Fieldphases) as List<object>).Select(objVal=>(string)Convert.ChangeType(objVal,typeof(string))).ToList(); } }
		/// <summary>
		/// Null keys become null entries, so the result lines up with phasesKeyVal: for example,
		/// keys "a" and null give Phase a and null.
		/// </summary>
		public List<Phase> phasesVal { get { return phasesKeyVal.Select(key=>key!=null?m_gameDB.PhaseTable.GetByKey(key):null).ToList(); } }
	}

	public class TurnTable : TableBase
	{
		public TurnTable(Func<string, RowBase> rowFactory)
			: base(TurnSchema.TableName, KeyType._String, null, rowFactory)
		{
			// Only phases, the one field read as a list, has the bool flag set. The last argument
			// names the table the link resolves into.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ TurnSchema.FielddefaultNextTurn, new FieldBase(TurnSchema.FielddefaultNextTurn, FieldType._Link, false, "Turn") },
				{ TurnSchema.Fieldloop, new FieldBase(TurnSchema.Fieldloop, FieldType._Bool, false, null) },
				{ TurnSchema.Fieldphases, new FieldBase(TurnSchema.Fieldphases, FieldType._Link, true, "Phase") },
			};
		}

		public Turn GetByKey(string key)
		{
			return m_data[key] as Turn;
		}
		
		public bool TryGetByKey(string key, out Turn row)
		{
			row = null;

			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Turn;
				return row != null;
			}

			return false;
		}
		
		public Dictionary<string, Turn> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Turn)entry.Value);
		}
	}
}
