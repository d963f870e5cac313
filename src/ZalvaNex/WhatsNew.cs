/*
 * Gives a typed view over one WhatsNew row, reading values through GetValue by WhatsNewSchema
 * field names. The two Ref fields are read as string keys and resolved through the GameDB given to
 * the constructor.
 */
using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WhatsNew : RowBase
	{
		private GameDB m_gameDB;

		public WhatsNew(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
    
    	public string contentResourcePathVal { get { return (string)Convert.ChangeType(this.GetValue(WhatsNewSchema.FieldcontentResourcePath), typeof(string));} }
    	
    	public string descriptionTextKeyVal { get { return (string)Convert.ChangeType(this.GetValue(WhatsNewSchema.FielddescriptionText), typeof(string));} }
		
    	/// <summary>
    	/// A null key short-circuits to null. Otherwise the key getter, with its conversion, runs
    	/// twice per access.
    	/// </summary>
    	public LocalizationKey descriptionTextVal { get { return descriptionTextKeyVal == null ? null : m_gameDB.LocalizationKeyTable.GetByKey(descriptionTextKeyVal); } }
    	
    	public string minLevelToShowKeyVal { get { return (string)Convert.ChangeType(this.GetValue(WhatsNewSchema.FieldminLevelToShow), typeof(string));} }
		
    	public Level minLevelToShowVal { get { return minLevelToShowKeyVal == null ? null : m_gameDB.LevelTable.GetByKey(minLevelToShowKeyVal); } }
	}
}
