// Stand-in for Gamelogic.Grids2 (paid package): 3x3 matrix acting on row vectors (v' = v * M).
using System;
using UnityEngine;

namespace Gamelogic.Grids2
{
    public struct Matrixf33
    {
        readonly float[] m;

        public Matrixf33(float m00, float m01, float m02, float m10, float m11, float m12, float m20, float m21, float m22)
        {
            m = new[] { m00, m01, m02, m10, m11, m12, m20, m21, m22 };
        }

        float this[int row, int column] => m[row * 3 + column];

        public static Matrixf33 Scale(Vector3 scale) => new Matrixf33(scale.x, 0, 0, 0, scale.y, 0, 0, 0, scale.z);

        /// <summary>Rotation about the X axis; by pi it turns Y (and Z) the other way.</summary>
        public static Matrixf33 RotateX(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return new Matrixf33(1, 0, 0, 0, c, s, 0, -s, c);
        }

        /// <summary>This matrix followed by other: v * (this * other).</summary>
        public Matrixf33 Mul(Matrixf33 other)
        {
            var r = new float[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i * 3 + j] = this[i, 0] * other[0, j] + this[i, 1] * other[1, j] + this[i, 2] * other[2, j];
            return new Matrixf33(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8]);
        }

        internal Vector3 Transform(Vector3 v) => new Vector3(
            v.x * this[0, 0] + v.y * this[1, 0] + v.z * this[2, 0],
            v.x * this[0, 1] + v.y * this[1, 1] + v.z * this[2, 1],
            v.x * this[0, 2] + v.y * this[1, 2] + v.z * this[2, 2]);

        internal Matrixf33 Inverse()
        {
            float c00 = this[1, 1] * this[2, 2] - this[1, 2] * this[2, 1];
            float c01 = this[1, 2] * this[2, 0] - this[1, 0] * this[2, 2];
            float c02 = this[1, 0] * this[2, 1] - this[1, 1] * this[2, 0];
            float det = this[0, 0] * c00 + this[0, 1] * c01 + this[0, 2] * c02;
            if (det == 0) throw new InvalidOperationException("Matrix has no inverse");
            float f = 1 / det;
            return new Matrixf33(
                c00 * f, (this[0, 2] * this[2, 1] - this[0, 1] * this[2, 2]) * f, (this[0, 1] * this[1, 2] - this[0, 2] * this[1, 1]) * f,
                c01 * f, (this[0, 0] * this[2, 2] - this[0, 2] * this[2, 0]) * f, (this[0, 2] * this[1, 0] - this[0, 0] * this[1, 2]) * f,
                c02 * f, (this[0, 1] * this[2, 0] - this[0, 0] * this[2, 1]) * f, (this[0, 0] * this[1, 1] - this[0, 1] * this[1, 0]) * f);
        }
    }
}
