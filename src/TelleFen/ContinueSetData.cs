/*
 * Holds an id, a list of product id strings, a minimum level stored as a string, and an event
 * flag. Clone copies these into a new instance for ICloneable. The strings are immutable, and the
 * bool is copied by value.
 */
using System;
using System.Collections.Generic;

namespace TelleFen
{
    public class ContinueSetData : ICloneable
    {
        public string id;
        public List<string> continueProductsList;
        public string minLevel;
        public bool isEventContinue;

        public ContinueSetData()
        {
        }
        
        /// <summary>
        /// The product list is the same instance.
        /// </summary>
        public object Clone()
        {
            var res = new ContinueSetData
            {
                id = this.id,
                continueProductsList = this.continueProductsList,
                minLevel = this.minLevel,
                isEventContinue = this.isEventContinue
            };
            return res;
        }
    }
}
