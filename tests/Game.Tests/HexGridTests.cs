using System;
using System.Linq;
using Gamelogic.Extensions;
using Gamelogic.Grids2;
using UnityEngine;
using Xunit;

public class HexGridTests
{
    // Built the way GameBoard.CreateGrid/CreateMap build the board, on a 17.78 x 10 camera view.
    static (Grid2<string> grid, GridMap<GridPoint2> map) Board(int columns, int rows)
    {
        var grid = new Grid2<string>(ExplicitShape.Hex.PointyFatRectangle(new InspectableGridPoint2 { x = columns, y = rows }.GetGridPoint()));
        Vector3 scale = Vector2.one.To3DXY(1f);
        var postTransform = Map.ComposeWith(Map.Linear(PointyHexPoint.SpaceMapTransform.Mul(Matrixf33.RotateX(Mathf.PI))), Map.Linear(Matrixf33.Scale(scale)));
        var align = Map.AlignGridInRect(postTransform, grid, p => scale, p => p.ToVector2().To3DXY(), new Bounds(Vector3.zero, new Vector3(17.78f, 10f, 0f)),
            HorizontalAlignment.Center, VerticalAlignment.Top);
        var anchor = Map.AnchorPivotInRect(align, grid, p => scale, HorizontalAlignment.Center, VerticalAlignment.Middle);
        return (grid, new GridMap<GridPoint2>(anchor, Map.HexRound()));
    }

    [Fact]
    public void WorldPositionInsideACellMapsBackToItsPoint()
    {
        var (grid, map) = Board(9, 12);
        foreach (var p in grid.Points)
        {
            Assert.Equal(p, map.WorldToGrid(map.GridToWorld(p)));
            Assert.Equal(p, map.WorldToGrid(map.GridToWorld(p) + new Vector3(0.4f, -0.2f, 0f)));
        }
    }

    [Fact]
    public void SixNeighboursTouchTheCellAndRowZeroIsTheTopRow()
    {
        var (_, map) = Board(9, 12);
        var p = new GridPoint2(2, 3);
        var neighbours = PointyHexPoint.GetOrthogonalNeighbors(p).ToList();
        Assert.Equal(6, neighbours.Distinct().Count());
        foreach (var n in neighbours)
        {
            Assert.Equal(1, PointyHexPoint.HexNorm(n - p));
            Assert.Equal(1f, Vector3.Distance(map.GridToWorld(n), map.GridToWorld(p)), 3);
        }
        Assert.Equal(2, PointyHexPoint.HexNorm(new GridPoint2(3, 4) - p));
        Assert.True(map.GridToWorld(p + PointyHexPoint.NorthEast).y < map.GridToWorld(p).y);
        Assert.True(map.GridToWorld(p + PointyHexPoint.SouthEast).x > map.GridToWorld(p).x);
        Assert.Equal(5f, map.GridToWorld(new GridPoint2(0, 0)).y + 0.5f, 3);
    }

    [Fact]
    public void FatRectangleRowsAreFullAndOddRowsStandHalfACellEast()
    {
        var (grid, map) = Board(9, 4);
        for (int y = 0; y < 4; y++)
        {
            var row = grid.Points.Where(p => p.Y == y).ToList();
            Assert.Equal(9, row.Count);
            Assert.Equal(map.GridToWorld(new GridPoint2(0, 0)).x + (y % 2) * 0.5f, row.Min(p => map.GridToWorld(p).x), 3);
        }
        Assert.True(grid.Contains(new GridPoint2(-1, 2)));
        Assert.False(grid.Contains(new GridPoint2(8, 2)));
        Assert.Throws<ArgumentOutOfRangeException>(() => grid[new GridPoint2(9, 0)] = "x");
    }
}
