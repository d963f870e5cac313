/*
 * Holds numeric scoring settings. ScoreConfigSchema names the table, fourteen float fields and the
 * row key ScoreDefault. ScoreConfigTable registers each field as a single FLOAT value, and
 * ScoreConfig exposes one float property per field. Reads go from the table's GetByKey or
 * TryGetByKey to a ScoreConfig, then to a property that pulls the raw value through GetValue and
 * converts it. No arithmetic happens here; each property returns only the converted stored number.
 */
namespace ZalvaNexLogic
{
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using GameDBLibrary;
	
	public static class ScoreConfigSchema
	{
		public static string TableName = "ScoreConfig";
		
		/// <summary>
		/// Field names shared by the m_fields registration and the ScoreConfig properties. Both
		/// read these constants, so the two spellings cannot drift apart.
		/// </summary>
		public static string FieldisolatedIslandConsumed = "isolatedIslandConsumed";
		public static string FieldlevelCompleted = "levelCompleted";
		public static string FieldmatchConsumed = "matchConsumed";
		public static string FieldpartyTime = "partyTime";
		public static string FieldpartyTimeBase = "partyTimeBase";
		public static string FieldpartyTimeMultiplierMax = "partyTimeMultiplierMax";
		public static string FieldpartyTimeMultiplierMin = "partyTimeMultiplierMin";
		public static string FieldpowerUpUsed = "powerUpUsed";
		public static string FieldscoreMultiplier = "scoreMultiplier";
		public static string FieldtileCollected = "tileCollected";
		public static string FieldtileDestroyed = "tileDestroyed";
		public static string FieldtileIsolatedMatched = "tileIsolatedMatched";
		public static string FieldtileMatched = "tileMatched";
		public static string FieldwinConditionCompleted = "winConditionCompleted";
		/// <summary>
		/// Row key for the score settings, e.g. GetByKey(ScoreConfigSchema.KeyScoreDefault).
		/// </summary>
		public static string KeyScoreDefault = "ScoreDefault";
	}
	
	public class ScoreConfigTable : TableBase
	{
		/// <summary>
		/// Every field is FLOAT and single-valued, so unlike MissionConfig there is no list
		/// accessor to build.
		/// </summary>
		public ScoreConfigTable(System.Func<string, RowBase> rowFactory) : base(ScoreConfigSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{ 
				{ ScoreConfigSchema.FieldisolatedIslandConsumed, new FieldBase(ScoreConfigSchema.FieldisolatedIslandConsumed, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldlevelCompleted, new FieldBase(ScoreConfigSchema.FieldlevelCompleted, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldmatchConsumed, new FieldBase(ScoreConfigSchema.FieldmatchConsumed, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldpartyTime, new FieldBase(ScoreConfigSchema.FieldpartyTime, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldpartyTimeBase, new FieldBase(ScoreConfigSchema.FieldpartyTimeBase, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldpartyTimeMultiplierMax, new FieldBase(ScoreConfigSchema.FieldpartyTimeMultiplierMax, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldpartyTimeMultiplierMin, new FieldBase(ScoreConfigSchema.FieldpartyTimeMultiplierMin, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldpowerUpUsed, new FieldBase(ScoreConfigSchema.FieldpowerUpUsed, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldscoreMultiplier, new FieldBase(ScoreConfigSchema.FieldscoreMultiplier, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldtileCollected, new FieldBase(ScoreConfigSchema.FieldtileCollected, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldtileDestroyed, new FieldBase(ScoreConfigSchema.FieldtileDestroyed, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldtileIsolatedMatched, new FieldBase(ScoreConfigSchema.FieldtileIsolatedMatched, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldtileMatched, new FieldBase(ScoreConfigSchema.FieldtileMatched, FieldType.FLOAT, false, null) },
				{ ScoreConfigSchema.FieldwinConditionCompleted, new FieldBase(ScoreConfigSchema.FieldwinConditionCompleted, FieldType.FLOAT, false, null) }
			};
		}
		
		public ScoreConfig GetByKey(string key)
		{
			// Indexes without a ContainsKey check. A row that is not a ScoreConfig gives null.
			return m_data[key] as ScoreConfig;
		}
		
		public bool TryGetByKey(string key, out ScoreConfig row)
		{
			// Set to null first so the out parameter has a value on every false return.
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as ScoreConfig;
				return row != null;
			}
			return false;
		}
		
		public Dictionary<string, ScoreConfig> GetRows()
		{
            // Returns a new dictionary each call. A row of another type makes the cast throw
            // rather than being skipped.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (ScoreConfig)entry.Value);
		}
	}
	
	public class ScoreConfig : RowBase
	{
		private GameDB m_gameDB;
		public ScoreConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		
		/// <summary>
		/// Each property converts on every access, repeating GetValue and Convert.ChangeType. A
		/// stored int 100 comes back as 100f, and a double 1.1 comes back as the nearest float,
		/// 1.1f.
		/// </summary>
		public float isolatedIslandConsumedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldisolatedIslandConsumed), typeof(float)); } }
		public float levelCompletedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldlevelCompleted), typeof(float)); } }
		public float matchConsumedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldmatchConsumed), typeof(float)); } }
		public float partyTimeVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldpartyTime), typeof(float)); } }
		public float partyTimeBaseVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldpartyTimeBase), typeof(float)); } }
		/// <summary>
		/// Min and Max are read independently. Nothing here requires Min to be at most Max.
		/// </summary>
		public float partyTimeMultiplierMaxVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldpartyTimeMultiplierMax), typeof(float)); } }
		public float partyTimeMultiplierMinVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldpartyTimeMultiplierMin), typeof(float)); } }
		public float powerUpUsedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldpowerUpUsed), typeof(float)); } }
		/// <summary>
		/// Returned exactly as stored, so a stored 1.5 gives 1.5f. This class does no combining
		/// with other fields.
		/// </summary>
		public float scoreMultiplierVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldscoreMultiplier), typeof(float)); } }
		public float tileCollectedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldtileCollected), typeof(float)); } }
		public float tileDestroyedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldtileDestroyed), typeof(float)); } }
		public float tileIsolatedMatchedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldtileIsolatedMatched), typeof(float)); } }
		public float tileMatchedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldtileMatched), typeof(float)); } }
		public float winConditionCompletedVal { get { return (float)Convert.ChangeType(GetValue(ScoreConfigSchema.FieldwinConditionCompleted), typeof(float)); } }
	}
}
