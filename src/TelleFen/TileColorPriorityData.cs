/*
 * Holds a tile color with a priority and a change-color order, and supports copying. Instances
 * compare by priority alone, so sorting them puts the lowest priority first.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [System.Serializable]
	public class TileColorPriorityData: System.ICloneable, IComparable
	{
        public TileColor color;
        public int priority;
        public int changeColorOrder;

        /// <summary>
        /// Defaults of Any and -1 mark an entry that has no color, priority or order set.
        /// </summary>
        public TileColorPriorityData() : base()
		{
            this.color = TileColor.Any;
            this.priority = -1;
            this.changeColorOrder = -1;
		}

        public object Clone()
        {
            return new TileColorPriorityData()
            {
                color = this.color,
                priority = this.priority,
                changeColorOrder = this.changeColorOrder
            };
        }

        /// <summary>
        /// Only priority is compared, so changeColorOrder never affects ordering; for example,
        /// priority 2 against 5 gives a negative result. A null or non-TileColorPriorityData
        /// argument returns 1, which places this instance after it.
        /// </summary>
        public int CompareTo(object other)
        {
            int comparison = 0;
            if (other != null && other is TileColorPriorityData)
            {
                TileColorPriorityData tileColorPriorityData = (TileColorPriorityData)other;
                comparison = this.priority.CompareTo(tileColorPriorityData.priority);
            }
            else
            {
                comparison = 1;
            }

            return comparison;
        }
    }
}
