// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// One row per map, holding the path of its resource.
	/// </summary>
	public class Map : RowBase
	{

		private GameDB m_gameDB;

		public Map(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
										/// <summary>
										/// A null stored path gives null, since the result is read
										/// with "as string".
										/// </summary>
										public string resourcePathVal { get { return Convert.ChangeType(GetValue(MapSchema.FieldresourcePath), typeof(string)) as string; } }
    }
 }
