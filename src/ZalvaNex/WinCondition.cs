/*
 * Gives a typed view over one WinCondition row. Four string properties convert their raw values
 * with Convert.ChangeType on every access, and typeVal instead unboxes the stored value straight
 * to an enum without any conversion.
 */
using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinCondition : RowBase
	{
		private GameDB m_gameDB;

		public WinCondition(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
    
    	/// <summary>
    	/// For a null stored value, Convert.ChangeType returns null here, since string is a
    	/// reference type.
    	/// </summary>
    	public string descriptionVal { get { return (string)Convert.ChangeType(this.GetValue(WinConditionSchema.Fielddescription), typeof(string));} }
    	
    	/// <summary>
    	/// Unboxing cast. The stored value must be a TelleFen.WinConditionType, or this throws.
    	/// </summary>
    	public TelleFen.WinConditionType typeVal { get { return (TelleFen.WinConditionType)this.GetValue(WinConditionSchema.Fieldtype); } }
    	
    	public string uiControllerPathVal { get { return (string)Convert.ChangeType(this.GetValue(WinConditionSchema.FielduiControllerPath), typeof(string));} }
    	
    	public string uiLevelInfoControllerPathVal { get { return (string)Convert.ChangeType(this.GetValue(WinConditionSchema.FielduiLevelInfoControllerPath), typeof(string));} }
    	
    	public string uncompleted_messageVal { get { return (string)Convert.ChangeType(this.GetValue(WinConditionSchema.Fielduncompleted_message), typeof(string));} }
	}
}
