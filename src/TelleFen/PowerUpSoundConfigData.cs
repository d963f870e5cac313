/*
 * Holds the activate and actions sound trigger names for one power-up, keyed by id, and makes
 * independent copies of itself.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public class PowerUpSoundConfigData : ICloneable
    {
        public string id;
        public string activateTrigger;
        public string actionsTrigger;

        /// <summary>
        /// Every field starts as string.Empty, so a new object never holds null.
        /// </summary>
        public PowerUpSoundConfigData()
        {
            id = string.Empty;
            activateTrigger = string.Empty;
            actionsTrigger = string.Empty;
        }
        
        public virtual object Clone() 
        {
            PowerUpSoundConfigData data = new PowerUpSoundConfigData();

            // A null or empty source field keeps the copy's string.Empty default. Otherwise
            // string.Clone returns the same immutable instance, so the copy shares the string.
            data.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : data.id;
            data.activateTrigger = !string.IsNullOrEmpty(activateTrigger) ? (string)activateTrigger.Clone() : data.activateTrigger;
            data.actionsTrigger = !string.IsNullOrEmpty(actionsTrigger) ? (string)actionsTrigger.Clone() : data.actionsTrigger;

            return data;
        }
    }
}
