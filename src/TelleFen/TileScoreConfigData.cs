/*
 * Score settings for a tile, stored as a data record with an id. When a tile has no fixed score,
 * TileFactory computes it as scoreBase times a whole multiplier rolled between scoreMultiplierMin
 * and scoreMultiplierMax. For example, base 5 with a roll of 3.4 gives 15. The remaining fields
 * are min and max pairs.
 */
using Priravex.Common.Data;
using System;
using UnityEngine;

namespace TelleFen
{
    [System.Serializable]
	public class TileScoreConfigData : DBData, System.ICloneable
	{
        /// <summary>
        /// The score base.
        /// </summary>
        public float scoreBase;

        /// <summary>
        /// The score multiplier min.
        /// </summary>
        public float scoreMultiplierMin;

        /// <summary>
        /// The score multiplier max.
        /// </summary>
        public float scoreMultiplierMax;

        public float matchedMin;

        public float matchedMax;

        public float isolatedMatchedMin;

        public float isolatedMatchedMax;

        public float collectMin;

        public float collectMax;

        public float partyTimeMin;

        public float partyTimeMax;

        public float destroyedMin;

        public float destroyedMax;

		/// <summary>
		/// With every value at zero, the computed score is zero and TileFactory sets no score from
		/// this config.
		/// </summary>
		public TileScoreConfigData() : base()
		{
            this.scoreBase = 0f;
            this.scoreMultiplierMin = 0f;
            this.scoreMultiplierMax = 0f;
            this.matchedMin = 0f;
            this.matchedMax = 0f;
            this.isolatedMatchedMin = 0f;
            this.isolatedMatchedMax = 0f;
            this.collectMin = 0f;
            this.collectMax = 0f;
            this.partyTimeMin = 0f;
            this.partyTimeMax = 0f;
            this.destroyedMin = 0f;
            this.destroyedMax = 0f;
		}

		/// <summary>
		/// Copies every field, including the id, into a new instance; all copied values are floats,
		/// apart from the shared id string.
		/// </summary>
		public virtual object Clone()
		{
            return new TileScoreConfigData
            {
                id = this.id,
                scoreBase = this.scoreBase,
                scoreMultiplierMin = this.scoreMultiplierMin,
                scoreMultiplierMax = this.scoreMultiplierMax,
                matchedMin = this.matchedMin,
                matchedMax = this.matchedMax,
                isolatedMatchedMin = this.isolatedMatchedMin,
                isolatedMatchedMax = this.isolatedMatchedMax,
                collectMin = this.collectMin,
                collectMax = this.collectMax,
                partyTimeMin = this.partyTimeMin,
                partyTimeMax = this.partyTimeMax,
                destroyedMin = this.destroyedMin,
                destroyedMax = this.destroyedMax
            };
		}
    }
}
