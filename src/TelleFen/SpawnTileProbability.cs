/*
 * Serializable pair of a tile id and a weight, defaulting to an empty id and 0. CompareTo orders
 * by weight ascending, so sorting puts the lightest tiles first. A null or foreign argument
 * compares as 1.
 */
using UnityEngine;
using System;

namespace TelleFen
{
    [Serializable]
    public class SpawnTileProbability : IComparable
    {
        public string tileId;
        public float tileWeight;

        public SpawnTileProbability()
        {
            this.tileId = string.Empty;
            this.tileWeight = 0.0f;
        }

        public int CompareTo(object other)
        {
            int value = 0;
            if (other != null && other is SpawnTileProbability)
            {
                SpawnTileProbability _other = (SpawnTileProbability)other;
                value = this.tileWeight.CompareTo(_other.tileWeight);
            }
            else
            {
                value = 1;
            }
            return value;
        }
    }
}
