// Stand-in for Gamelogic.Grids2 (paid package): integer grid points and the inspector point.
using System;
using UnityEngine;

namespace Gamelogic.Grids2
{
    public struct GridPoint2 : IEquatable<GridPoint2>
    {
        public int X { get; }
        public int Y { get; }

        public GridPoint2(int x, int y) { X = x; Y = y; }

        public static GridPoint2 operator +(GridPoint2 a, GridPoint2 b) => new GridPoint2(a.X + b.X, a.Y + b.Y);
        public static GridPoint2 operator -(GridPoint2 a, GridPoint2 b) => new GridPoint2(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(GridPoint2 a, GridPoint2 b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(GridPoint2 a, GridPoint2 b) => !(a == b);
        public static implicit operator Vector2(GridPoint2 p) => p.ToVector2();

        public Vector2 ToVector2() => new Vector2(X, Y);
        public bool Equals(GridPoint2 other) => this == other;
        public override bool Equals(object obj) => obj is GridPoint2 p && this == p;
        public override int GetHashCode() => X * 7919 + Y;
        public override string ToString() => "(" + X + ", " + Y + ")";
    }

    /// <summary>A point editable in the inspector; a class, so a field of it must be created before use.</summary>
    [Serializable]
    public class InspectableGridPoint2
    {
        public int x;
        public int y;

        public GridPoint2 GetGridPoint() => new GridPoint2(x, y);
    }

    public struct PointCellPair<TPoint, TCell>
    {
        public TPoint point;
        public TCell cell;

        public PointCellPair(TPoint point, TCell cell) { this.point = point; this.cell = cell; }
    }
}
