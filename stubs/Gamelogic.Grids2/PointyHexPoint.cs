// Stand-in for Gamelogic.Grids2 (paid package): pointy-top hex maths in axial coordinates and hex shapes.
using System;
using System.Collections.Generic;

namespace Gamelogic.Grids2
{
    /// <summary>
    /// Axial coordinates: X runs east, Y runs north-east, so a row keeps its Y and every direction is a
    /// fixed offset. In space a point sits at (X + Y/2, Y*sqrt(3)/2), neighbours one unit apart.
    /// </summary>
    public static class PointyHexPoint
    {
        public static readonly GridPoint2 East = new GridPoint2(1, 0);
        public static readonly GridPoint2 NorthEast = new GridPoint2(0, 1);
        public static readonly GridPoint2 NorthWest = new GridPoint2(-1, 1);
        public static readonly GridPoint2 West = new GridPoint2(-1, 0);
        public static readonly GridPoint2 SouthWest = new GridPoint2(0, -1);
        public static readonly GridPoint2 SouthEast = new GridPoint2(1, -1);

        static readonly GridPoint2[] Directions = { East, NorthEast, NorthWest, West, SouthWest, SouthEast };

        public static readonly Matrixf33 SpaceMapTransform = new Matrixf33(
            1f, 0f, 0f,
            0.5f, (float)(Math.Sqrt(3) / 2), 0f,
            0f, 0f, 1f);

        /// <summary>Number of steps from the origin to the point.</summary>
        public static int HexNorm(GridPoint2 p) => (Math.Abs(p.X) + Math.Abs(p.Y) + Math.Abs(p.X + p.Y)) / 2;

        /// <summary>The six adjacent points, counter-clockwise from East.</summary>
        public static IEnumerable<GridPoint2> GetOrthogonalNeighbors(GridPoint2 p)
        {
            foreach (var direction in Directions)
            {
                yield return p + direction;
            }
        }
    }

    public interface IExplicitShape<TPoint>
    {
        IEnumerable<TPoint> Points { get; }
        bool Contains(TPoint point);
    }

    public static class ExplicitShape
    {
        public static class Hex
        {
            /// <summary>
            /// dimensions.X points in each of dimensions.Y rows; odd rows stand half a cell to the east,
            /// so the points of each row start further west in axial X as the rows go up.
            /// </summary>
            public static IExplicitShape<GridPoint2> PointyFatRectangle(GridPoint2 dimensions) => new PointSet(dimensions);

            sealed class PointSet : IExplicitShape<GridPoint2>
            {
                readonly GridPoint2 dimensions;

                public PointSet(GridPoint2 dimensions) { this.dimensions = dimensions; }

                public IEnumerable<GridPoint2> Points
                {
                    get
                    {
                        for (int y = 0; y < dimensions.Y; y++)
                        {
                            for (int x = -(y / 2); x < dimensions.X - y / 2; x++)
                            {
                                yield return new GridPoint2(x, y);
                            }
                        }
                    }
                }

                public bool Contains(GridPoint2 p) => p.Y >= 0 && p.Y < dimensions.Y && p.X + p.Y / 2 >= 0 && p.X + p.Y / 2 < dimensions.X;
            }
        }
    }
}
