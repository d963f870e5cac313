// Stand-in for Gamelogic.Grids2 (paid package): maps between grid space and world space.
using System;
using System.Linq;
using UnityEngine;
using Gamelogic.Grids2.Internal;

namespace Gamelogic.Grids2
{
    public enum HorizontalAlignment { Left, Center, Right }

    public enum VerticalAlignment { Top, Bottom }

    /// <summary>A two-way map: Forward towards the world, Reverse back.</summary>
    public interface IMap<TInput, TOutput>
    {
        TOutput Forward(TInput input);
        TInput Reverse(TOutput output);
    }

    public static class Map
    {
        public static IMap<Vector3, Vector3> Linear(Matrixf33 matrix)
        {
            var inverse = matrix.Inverse();
            return new FuncMap<Vector3, Vector3>(matrix.Transform, inverse.Transform);
        }

        /// <summary>Applies first, then second.</summary>
        public static IMap<Vector3, Vector3> ComposeWith(IMap<Vector3, Vector3> first, IMap<Vector3, Vector3> second)
        {
            return new FuncMap<Vector3, Vector3>(v => second.Forward(first.Forward(v)), v => first.Reverse(second.Reverse(v)));
        }

        /// <summary>Rounds a point of hex space to the hex that holds it.</summary>
        public static IMap<Vector3, GridPoint2> HexRound()
        {
            return new FuncMap<Vector3, GridPoint2>(v =>
            {
                float z = -v.x - v.y;
                double x = Math.Round(v.x), y = Math.Round(v.y), rz = Math.Round(z);
                double dx = Math.Abs(x - v.x), dy = Math.Abs(y - v.y), dz = Math.Abs(rz - z);
                if (dx > dy && dx > dz) x = -y - rz;
                else if (dy > dz) y = -x - rz;
                return new GridPoint2((int)x, (int)y);
            }, p => new Vector3(p.X, p.Y, 0));
        }

        /// <summary>Moves the mapped shape, cells included, to the given side of the rect.</summary>
        public static IMap<Vector3, Vector3> AlignGridInRect(IMap<Vector3, Vector3> map, IExplicitShape<GridPoint2> shape, Func<GridPoint2, Vector3> cellDimensions,
            Func<GridPoint2, Vector3> toSpace, Bounds rect, HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (var p in shape.Points)
            {
                Vector3 centre = map.Forward(toSpace(p)), half = cellDimensions(p) * 0.5f;
                minX = Math.Min(minX, centre.x - half.x); maxX = Math.Max(maxX, centre.x + half.x);
                minY = Math.Min(minY, centre.y - half.y); maxY = Math.Max(maxY, centre.y + half.y);
            }
            float dx = horizontal == HorizontalAlignment.Left ? rect.min.x - minX
                : horizontal == HorizontalAlignment.Right ? rect.max.x - maxX : rect.center.x - (minX + maxX) / 2;
            float dy = vertical == VerticalAlignment.Bottom ? rect.min.y - minY
                : vertical == VerticalAlignment.Top ? rect.max.y - maxY : rect.center.y - (minY + maxY) / 2;
            return Translate(map, new Vector3(dx, dy, 0));
        }

        /// <summary>Moves cell centres to where the cells' pivot lies, e.g. half a cell left for a left pivot.</summary>
        public static IMap<Vector3, Vector3> AnchorPivotInRect(IMap<Vector3, Vector3> map, IExplicitShape<GridPoint2> shape, Func<GridPoint2, Vector3> cellDimensions,
            HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            Vector3 half = cellDimensions(shape.Points.First()) * 0.5f;
            float dx = horizontal == HorizontalAlignment.Left ? -half.x : horizontal == HorizontalAlignment.Right ? half.x : 0;
            float dy = vertical == VerticalAlignment.Bottom ? -half.y : vertical == VerticalAlignment.Top ? half.y : 0;
            return Translate(map, new Vector3(dx, dy, 0));
        }

        static IMap<Vector3, Vector3> Translate(IMap<Vector3, Vector3> map, Vector3 offset)
        {
            return new FuncMap<Vector3, Vector3>(v => map.Forward(v) + offset, v => map.Reverse(v - offset));
        }
    }

    /// <summary>Grid points to world positions and back, through a space map and a rounding map.</summary>
    public class GridMap<TPoint>
    {
        readonly IMap<Vector3, Vector3> spaceMap;
        readonly IMap<Vector3, TPoint> roundMap;

        public GridMap(IMap<Vector3, Vector3> spaceMap, IMap<Vector3, TPoint> roundMap)
        {
            this.spaceMap = spaceMap;
            this.roundMap = roundMap;
        }

        public Vector3 GridToWorld(TPoint point) => spaceMap.Forward(roundMap.Reverse(point));
    }
}

namespace Gamelogic.Grids2.Internal
{
    public sealed class FuncMap<TInput, TOutput> : IMap<TInput, TOutput>
    {
        readonly Func<TInput, TOutput> forward;
        readonly Func<TOutput, TInput> reverse;

        public FuncMap(Func<TInput, TOutput> forward, Func<TOutput, TInput> reverse)
        {
            this.forward = forward;
            this.reverse = reverse;
        }

        public TOutput Forward(TInput input) => forward(input);
        public TInput Reverse(TOutput output) => reverse(output);
    }
}
