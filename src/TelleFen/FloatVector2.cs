/*
 * Serializable float pair that converts to a Unity Vector2, or to a Vector3 with z fixed at 0.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public struct FloatVector2
    {
        public float x;
        public float y;

        public FloatVector2(float x, float y)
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
