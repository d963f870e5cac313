// Stand-in for Gamelogic.Grids2 (paid package): a grid holding one value per point of a shape.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Gamelogic.Grids2
{
    public class Grid2<T> : IExplicitShape<GridPoint2>, IEnumerable<PointCellPair<GridPoint2, T>>
    {
        readonly IExplicitShape<GridPoint2> shape;
        readonly Dictionary<GridPoint2, T> values = new Dictionary<GridPoint2, T>();

        public Grid2(IExplicitShape<GridPoint2> shape)
        {
            this.shape = shape;
            foreach (var p in shape.Points)
            {
                values[p] = default(T);
            }
        }

        public IEnumerable<GridPoint2> Points => shape.Points;

        public bool Contains(GridPoint2 point) => values.ContainsKey(point);

        public T GetValue(GridPoint2 point) => values[point];

        public T this[GridPoint2 point]
        {
            get => values[point];
            set
            {
                if (!Contains(point)) throw new ArgumentOutOfRangeException(nameof(point), point + " is not in the grid");
                values[point] = value;
            }
        }

        public IEnumerator<PointCellPair<GridPoint2, T>> GetEnumerator()
        {
            foreach (var p in shape.Points)
            {
                yield return new PointCellPair<GridPoint2, T>(p, values[p]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
