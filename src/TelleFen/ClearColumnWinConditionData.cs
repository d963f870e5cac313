/*
 * A serializable WinConditionData subtype that adds one int column index, which defaults to 0.
 * Clone reuses the base copy and then sets the index. The extension method casts with the as
 * operator and returns null for other subtypes.
 */
using System;

namespace TelleFen
{
   [Serializable]
    public class ClearColumnWinConditionData : WinConditionData
    {
        public int columnIndex;
        public ClearColumnWinConditionData()
        {
            columnIndex = 0;
        }
        
        public override object Clone()
        {
            // The cast throws InvalidCastException unless base.Clone creates an instance of this
            // runtime type. columnIndex is a value type, so the clone gets an independent copy of
            // it.
            var data = (ClearColumnWinConditionData)base.Clone();
            data.columnIndex = columnIndex;
            return data;
        }
        
        public override string[] getItemIds()
        {
            return base.getItemIds();
        }
    }
    
    public static class ClearColumnWinConditionDataExtension
    {
        public static ClearColumnWinConditionData ToClearColumnWinConditionData(this WinConditionData data)
        {
            return data as ClearColumnWinConditionData;
        }
    }
}
