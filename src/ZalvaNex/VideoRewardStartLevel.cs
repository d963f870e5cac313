/*
 * Gives a typed view over one VideoRewardStartLevel row. Each property reads a raw value through
 * GetValue by its schema field name and converts it on every call, with nothing cached. The two
 * list properties resolve their string keys into Booster and PowerUp rows through the GameDB
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class VideoRewardStartLevel : RowBase
	{
		private GameDB m_gameDB;

		public VideoRewardStartLevel(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
    
    	/// <summary>
    	/// The stored value must be a List&lt;object&gt;; otherwise as yields null and Select
    	/// throws.
    	/// </summary>
    	public List<string> boostersKeyVal { get { return (this.GetValue(VideoRewardStartLevelSchema.Fieldboosters) as List<object>).Select((objVal) => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		
    	/// <summary>
    	/// Null keys stay null entries, so keys ["a", null] give [Booster a, null], keeping
    	/// positions aligned with boostersKeyVal.
    	/// </summary>
    	public List<Booster> boostersVal { get { return boostersKeyVal.Select((key) => key == null ? null : m_gameDB.BoosterTable.GetByKey(key)).ToList(); } }
    	
    	public List<string> powerUpsKeyVal { get { return (this.GetValue(VideoRewardStartLevelSchema.FieldpowerUps) as List<object>).Select((objVal) => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		
    	public List<PowerUp> powerUpsVal { get { return powerUpsKeyVal.Select((key) => key == null ? null : m_gameDB.PowerUpTable.GetByKey(key)).ToList(); } }
    	
    	public bool randomBoosterVal { get { return (bool)Convert.ChangeType(this.GetValue(VideoRewardStartLevelSchema.FieldrandomBooster), typeof(bool));} }
    	
    	public Priravex.BSM.StartVideoRewardRequirement requirementVal { get { return (Priravex.BSM.StartVideoRewardRequirement)this.GetValue(VideoRewardStartLevelSchema.Fieldrequirement); } }
    	
    	/// <summary>
    	/// Convert.ChangeType throws for a null stored value, and it overflows for a stored long
    	/// outside the int range.
    	/// </summary>
    	public int timeBetweenShowsVal { get { return (int)Convert.ChangeType(this.GetValue(VideoRewardStartLevelSchema.FieldtimeBetweenShows), typeof(int));} }
    	
    	public float timeCooldownVal { get { return (float)Convert.ChangeType(this.GetValue(VideoRewardStartLevelSchema.FieldtimeCooldown), typeof(float));} }
	}
}
