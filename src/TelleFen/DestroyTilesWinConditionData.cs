/*
 * A serializable WinConditionData subtype that holds a tile type list and a tile color list, both
 * created empty in the constructor. Clone extends the base copy, and the extension method casts
 * with the as operator, returning null for any other subtype.
 */
using System;
using System.Collections.Generic;

namespace TelleFen
{
   [Serializable]
    public class DestroyTilesWinConditionData : WinConditionData
    {
        public List<TileType> tileTypes;
        public List<TileColor> tileColors;
        public DestroyTilesWinConditionData()   
        {
            tileTypes = new List<TileType>();
            tileColors = new List<TileColor>();
        }
        
        public override object Clone()
        {
            var data = (DestroyTilesWinConditionData)base.Clone();
            // The lists are assigned by reference, so the source and the clone share the same
            // tileTypes and tileColors instances. A change to either list's contents is visible
            // through both objects.
            data.tileTypes = tileTypes; 
            data.tileColors = tileColors; 
            return data;
        }
        
        public override string[] getItemIds()
        {
            return base.getItemIds();
        }
    }
    
    public static class DestroyTilesWinConditionDataExtension
    {
        public static DestroyTilesWinConditionData ToDestroyTilesWinConditionData(this WinConditionData data)
        {
            return data as DestroyTilesWinConditionData;
        }
    }
}
