/*
 * Score settings loaded from JSON, one float per scoring event plus base and multiplier bounds for
 * party-time and isolated-match tiles. Each field is bound to a short JSON key by its JsonProperty
 * attribute, so renaming a C# field leaves the data format unchanged, but changing a key stops
 * existing data from loading into that field. The constructor starts every value at zero except
 * scoreMultiplier. Clone builds an independent copy with every field.
 */
using System;
using UnityEngine;
using Priravex.Common;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace TelleFen
{
    [Serializable]
    public class ScoreConfigData : DBData, ICloneable
    {
        /// <summary>
        /// The key, not the field name, is what the JSON data must contain.
        /// </summary>
        [JsonProperty("iICS")]
        public float isolatedIslandConsumedScore;
        [JsonProperty("lCS")]
        public float levelCompletedScore;
        [JsonProperty("mCS")]
        public float matchConsumedScore;
        [JsonProperty("pTTS")]
        public float partyTimeTileScore;
        [JsonProperty("pTTB")]
        public float partyTimeTileBase;
        [JsonProperty("pTTMM")]
        public float partyTimeTileMultiplierMin;
        [JsonProperty("pTTMMx")]
        public float partyTimeTileMultiplierMax;
        [JsonProperty("pUUS")]
        public float powerUpUsedScore;
        [JsonProperty("sM")]
        public float scoreMultiplier;
        [JsonProperty("tCS")]
        public float tileCollectedScore;
        [JsonProperty("tDS")]
        public float tileDestroyedScore;
        [JsonProperty("tIMS")]
        public float tileIsolatedMatchedScore;
        [JsonProperty("tIMB")]
        public float tileIsolatedMatchedBase;
        [JsonProperty("tIMMM")]
        public float tileIsolatedMatchedMultiplierMin;
        [JsonProperty("tIMMMx")]
        public float tileIsolatedMatchedMultiplierMax;
        [JsonProperty("tMS")]
        public float tileMatchedScore;
        [JsonProperty("wCCS")]
        public float winConditionCompletedScore;

        /// <summary>
        /// tileIsolatedMatchedBase and its min and max are not set here, but start at 0 as floats.
        /// </summary>
        public ScoreConfigData() : base() {
            isolatedIslandConsumedScore = 0;
            levelCompletedScore = 0;
            matchConsumedScore = 0;
            partyTimeTileScore = 0;
            partyTimeTileBase = 0;
            partyTimeTileMultiplierMin = 0;
            partyTimeTileMultiplierMax = 0;
            powerUpUsedScore = 0;
            // The only setting that does not start at zero.
            scoreMultiplier = 1;
            tileCollectedScore = 0;
            tileDestroyedScore = 0;
            tileIsolatedMatchedScore = 0;
            tileMatchedScore = 0;
            winConditionCompletedScore = 0;
        }

        /// <summary>
        /// Calls Clone on id, so id must be non-null; all float fields are copied by value,
        /// including the three tileIsolatedMatched base and bound fields.
        /// </summary>
        public virtual object Clone() {
            return new ScoreConfigData() {
                id = (string)this.id.Clone(),
                isolatedIslandConsumedScore = this.isolatedIslandConsumedScore,
                levelCompletedScore = this.levelCompletedScore,
                matchConsumedScore = this.matchConsumedScore,
                partyTimeTileScore = this.partyTimeTileScore,
                partyTimeTileBase = this.partyTimeTileBase,
                partyTimeTileMultiplierMin = this.partyTimeTileMultiplierMin,
                partyTimeTileMultiplierMax = this.partyTimeTileMultiplierMax,
                powerUpUsedScore = this.powerUpUsedScore,
                scoreMultiplier = this.scoreMultiplier,
                tileCollectedScore = this.tileCollectedScore,
                tileDestroyedScore = this.tileDestroyedScore,
                tileIsolatedMatchedScore = this.tileIsolatedMatchedScore,
                tileIsolatedMatchedBase = this.tileIsolatedMatchedBase,
                tileIsolatedMatchedMultiplierMin = this.tileIsolatedMatchedMultiplierMin,
                tileIsolatedMatchedMultiplierMax = this.tileIsolatedMatchedMultiplierMax,
                tileMatchedScore = this.tileMatchedScore,
                winConditionCompletedScore = this.winConditionCompletedScore
            };
        }
    }
}
