// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// A match effect row with its minimum match count.
	/// </summary>
	public class MatchEffect : RowBase
	{

		private GameDB m_gameDB;

		public MatchEffect(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
										/// <summary>
										/// The field name is spelled "minumun" in the schema and
										/// must stay spelled that way.
										/// </summary>
										public int minumunMatchesVal { get { return (int)Convert.ChangeType(GetValue(MatchEffectSchema.FieldminumunMatches), typeof(int)); } }
    }
 }
