/*
 * Gives Level rows typed, read-only views of their stored values. Each property fetches a value
 * through GetValue by a LevelSchema field name and converts it, so every read calls GetValue again
 * and the property keeps no copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class Level : RowBase
	{
		public Level(string key, GameDB gameDB) : base(key)
		{
		}

		public string gameModeVal { get { return (string)Convert.ChangeType(GetValue(LevelSchema.FieldgameMode), typeof(string)); } }
		public string gameNameVal { get { return (string)Convert.ChangeType(GetValue(LevelSchema.FieldgameName), typeof(string)); } }
		/// <summary>
		/// The stored value must be a List&lt;object&gt;; any other value makes the as-cast null,
		/// and Select then throws ArgumentNullException. A new List&lt;string&gt; is built on each
		/// read, so editing it leaves the row unchanged.
		/// </summary>
		public List<string> recipesListKeyVal { get { return (GetValue(LevelSchema.FieldrecipesList) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(LevelSchema.FieldresourcePath), typeof(string)); } }
		/// <summary>
		/// This is a plain unboxing cast with no Convert.ChangeType step, so the stored object must
		/// already be a boxed TileCollectorType.
		/// </summary>
		public Priravex.BSM.TileCollectorType tileCollectorTypeVal { get { return (Priravex.BSM.TileCollectorType)GetValue(LevelSchema.FieldtileCollectorType); } }
	}
}
