/*
 * A serializable WinConditionData subtype that adds no fields, and whose getItemIds simply defers
 * to the base. The extension method casts with the as operator, so it returns null for any other
 * subtype.
 */
using System;

namespace TelleFen
{
   [Serializable]
    public class CleanBoardWinConditionData : WinConditionData
    {
        public CleanBoardWinConditionData()   
        {
        }
        
        public override string[] getItemIds()
        {
            return base.getItemIds();
        }
    }
    
    public static class CleanBoardWinConditionDataExtension
    {
        public static CleanBoardWinConditionData ToCleanBoardWinConditionData(this WinConditionData data)
        {
            return data as CleanBoardWinConditionData;
        }
    }
}
