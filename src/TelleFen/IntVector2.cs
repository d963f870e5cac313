/*
 * Serializable integer pair that converts to a Vector2, or to a Vector3 with z at 0. Ints above
 * 16,777,216 can lose precision as floats.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public struct IntVector2
    {
        public int x;
        public int y;

        public IntVector2(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public Vector2 AsVector2()
        {
            return new Vector2(x, y);
        }

        public Vector3 AsVector3()
        {
            return new Vector3(x, y, 0);
        }
    }
}
