/*
 * A serializable WinConditionData subtype that adds no fields, and whose getItemIds defers to the
 * base. The extension method casts with the as operator and returns null when the data is another
 * subtype.
 */
using System;

namespace TelleFen
{
   [Serializable]
    public class ClearColumnsWinConditionData : WinConditionData
    {
        public ClearColumnsWinConditionData()   
        {
        }
        
        public override string[] getItemIds()
        {
            return base.getItemIds();
        }
    }
    
    public static class ClearColumnsWinConditionDataExtension
    {
        public static ClearColumnsWinConditionData ToCleatColumnsWinConditionData(this WinConditionData data)
        {
            return data as ClearColumnsWinConditionData;
        }
    }
}
