/*
 * Serializable holders for the sound triggers of tiles, the shooter and stage obstacles, and for
 * tile effect ids. The three sound classes hold only strings, so MemberwiseClone gives an
 * independent copy. TileEffectConfigData also holds a dictionary, so its Clone copies the map as
 * well.
 */
using System;

namespace TelleFen
{
    [Serializable]
    public class TileSoundConfigData : ICloneable
    {
        /// <summary>
        /// The id starts as an empty string rather than null, so a config that was never filled
        /// still has a non-null id.
        /// </summary>
        public string id = string.Empty;
        public string attachTrigger;
        public string bounceTrigger;
        public string collectTrigger;
        public string perfectCollectTrigger;
        public string damageTrigger;
        public string destroyTrigger;
        public string detachTrigger;
        public string fallTrigger;
        public string matchedTrigger;
        public string wallBounceTrigger;

        public object Clone()
        {
            // A shallow copy is enough here: strings are immutable, so the clone and the original
            // cannot change each other.
            return MemberwiseClone();
        }
    }

    [Serializable]
    public class ShooterSoundConfigData : ICloneable
    {
        public string id = string.Empty;
        public string shootPowerUpTrigger;
        public string shootTrigger;
        public string swapBallTrigger;
        public string partyTimeShot;
        public string showTrigger;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    [Serializable]
    public class StageObstacleSoundConfigData : ICloneable
    {
        public string id = string.Empty;
        public string hitTrigger;
        public string appearTrigger;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Effect ids a tile plays; bySourceEffectIds replaces the damage effect when the damage
    /// comes from the tile with that id.
    /// </summary>
    [Serializable]
    public class TileEffectConfigData : ICloneable
    {
        /// <summary>
        /// One entry of bySourceEffectIds: the effect id to play, plus a flag kept alongside it.
        /// </summary>
        [Serializable]
        public class EffectBySourceConfigData
        {
            public string effectId;
            public bool removeDestroyEffect;
        }

        public string id = string.Empty;
        public string attachEffectId;
        public string collectEffectId;
        public string damageEffectId;
        public string destroyEffectId;
        public string detachEffectId;
        public string lateralCollisionId;
        public string matchedEffectId;
        public string nearbyMatchedEffectId;
        public string showEffectId;
        public string scoreEffectId;
        /// <summary>
        /// The map starts empty rather than null, so lookups on a fresh config need no null check.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, EffectBySourceConfigData> bySourceEffectIds = new System.Collections.Generic.Dictionary<string, EffectBySourceConfigData>();

        public object Clone()
        {
            TileEffectConfigData data = (TileEffectConfigData)MemberwiseClone();
            // The clone gets its own dictionary, so adding or removing keys leaves the original
            // untouched. The EffectBySourceConfigData values are still the same objects in both,
            // so editing an entry's fields shows in both. A null map stays null.
            data.bySourceEffectIds = bySourceEffectIds != null ? new System.Collections.Generic.Dictionary<string, EffectBySourceConfigData>(bySourceEffectIds) : null;
            return data;
        }
    }
}
