/*
 * Holds the three sound trigger names for one effect, keyed by id, and makes independent copies of
 * itself.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public class EffectSoundConfigData : ICloneable
    {
        public string id;
        public string startTrigger;
        public string finishTrigger; 

        /// <summary>
        /// Every field starts as string.Empty, so a new object never holds null.
        /// </summary>
        public EffectSoundConfigData()
        {
            id = string.Empty;
            startTrigger = string.Empty;
            finishTrigger = string.Empty;
        }
        
        public virtual object Clone() 
        {
            EffectSoundConfigData data = new EffectSoundConfigData();

            // A null or empty source field keeps the copy's string.Empty default. Otherwise
            // string.Clone returns the same immutable instance, so the copy shares the string.
            data.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : data.id;
            data.startTrigger = !string.IsNullOrEmpty(startTrigger) ? (string)startTrigger.Clone() : data.startTrigger;
            data.finishTrigger = !string.IsNullOrEmpty(finishTrigger) ? (string)finishTrigger.Clone() : data.finishTrigger;

            return data;
        }
    }
}
