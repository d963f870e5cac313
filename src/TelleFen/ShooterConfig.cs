/*
 * Serializable shooter settings that use short JSON property names for the aim id, ball limits,
 * minimum aim angle and spawn rules. The constructor sets empty or zero defaults and an empty
 * rules list. Clone copies the scalar fields and clones each spawn rule into the new list, so
 * editing the copy's rules leaves the source list untouched.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;

namespace TelleFen
{
    [Serializable]
    public class ShooterConfig : ICloneable
    {
        [EnumType(typeof(AimData), false), JsonProperty("aId")] public string aimId;
        [JsonProperty("mBs")] public int minBalls;
        [JsonProperty("mxbs")] public int maxBalls;
        [JsonProperty("mAn")] public float minAimAngle;
        [JsonProperty("rls")] public List<SpawnRuleData> rules;
        
        public ShooterConfig()
        {
            this.aimId = string.Empty;
            this.minBalls = 0;
            this.maxBalls = 0;
            this.minAimAngle = 0;
            this.rules = new List<SpawnRuleData>();
        }

        public object Clone()
        {
            ShooterConfig config = new ShooterConfig();
            config.aimId = this.aimId;
            config.minBalls = this.minBalls;
            config.maxBalls = this.maxBalls;
            config.minAimAngle = this.minAimAngle;
            // A null or empty source list leaves the copy with its own empty list rather than
            // null.
            if(this.rules != null && this.rules.Count > 0)
            {
                foreach(SpawnRuleData rule in this.rules)
                {
                    config.rules.Add((SpawnRuleData)rule.Clone());
                }
            }
            return config;
        }
    }
}
