// What the gameplay screen draws, as text: the active board row by row, the shooter's bubbles, moves and score.
using System;
using System.Linq;
using TelleFen;
using UnityEngine;

namespace Host
{
    public static class Board
    {
        /// <summary>Each row of the active board from the top: the row's screen y, then each cell's screen x and what it
        /// holds (the tile id without "Tile", a multicolour tile's colours, a directional tile's direction after ">", its layers in brackets with a golem's open state or a countdown's amount; "." an empty cell, "^" the ceiling); then the bubbles falling off the board, at their screen positions, and the stage's obstacles and tile collector zone.</summary>
        public static void Show()
        {
            var game = Contexts.sharedInstance.game;
            var board = game.hasLevel ? game.level.activeBoardEntity : null;
            var camera = Camera.main;
            if (board == null || !board.hasBoard || camera == null) return;
            var cells = game.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.BoardPosition, GameMatcher.Position)).GetEntities()
                .Where(c => c.hasBoardId && c.boardId.value == board.board.boardId && !c.isDestroyed).ToList();
            Console.WriteLine($"board {board.board.boardId} (row: screen y | screen x kind ...):");
            foreach (var row in cells.GroupBy(c => (int)c.boardPosition.value.y).OrderBy(r => r.Key))
            {
                var first = camera.WorldToScreenPoint(row.First().position.value);
                var line = string.Join("  ", row.OrderBy(c => c.boardPosition.value.x).Select(c => $"{Px(camera.WorldToScreenPoint(c.position.value).x)} {Kind(c)}"));
                Console.WriteLine($"  row {row.Key}: {Px(first.y)} | {line}");
            }
            var falling = game.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.StageElement, GameMatcher.View)).GetEntities().Where(t => !t.isDestroyed)
                .Select(t => (t, at: camera.WorldToScreenPoint(((Component)t.view.instance).transform.position))).Select(f => $"{Tile(f.t)} ({Px(f.at.x)}, {Px(f.at.y)})").ToList();
            if (falling.Count > 0) Console.WriteLine("falling: " + string.Join("  ", falling));
            // The stage's obstacles and its tile collector zone, each shown or hidden.
            var stage = game.GetGroup(GameMatcher.StageObstacleData).GetEntities().Where(o => !o.isDestroyed).Select(o => $"obstacle {o.stageObstacleData.id} {Shown(o)}")
                .Concat(game.GetGroup(GameMatcher.TileCollectorData).GetEntities().Where(c => !c.isDestroyed).Select(c => $"collector zone {c.tileCollectorData.id} {Shown(c)}")).ToList();
            if (stage.Count > 0) Console.WriteLine("stage: " + string.Join(", ", stage));
            var shooter = game.shooterEntity;
            if (shooter != null && shooter.hasShooterInventory)
            {
                var selected = shooter.hasSelectedEntity ? shooter.selectedEntity.e : null;
                var next = shooter.shooterInventory.inventory.FirstOrDefault(t => t != selected);
                var at = shooter.hasPosition ? camera.WorldToScreenPoint(shooter.position.value) : Vector3.zero;
                Console.WriteLine($"shooter at ({Px(at.x)}, {Px(at.y)}): current {Tile(selected)}, next {Tile(next)}");
            }
            var state = Contexts.sharedInstance.gameState;
            Console.WriteLine($"moves {(state.hasMoves ? state.moves.count.ToString() : "-")}, score {ScoreManagerImpl.instance.CurrentScore}");
        }

        static string Shown(GameEntity e) => e.hasView && e.view.instance != null && e.view.instance.Active ? "shown" : "hidden";

        static string Px(float v) => Mathf.RoundToInt(v).ToString();

        static string Kind(GameEntity cell)
        {
            var tile = cell.hasAttached ? cell.attached.entity : null;
            string kind = tile != null ? Tile(tile) : cell.isCeil ? "^" : ".";
            var layers = (cell.hasCellLayerList ? cell.cellLayerList.cellLayers : null)
                .And(tile != null && tile.hasTileLayerList ? tile.tileLayerList.tileLayers : null)
                .Where(l => l != null && l.hasLayer && !l.isLayerDestroyed).Select(l => l.layer.layerId + (l.isGolemLayerOpen ? " open" : l.hasAmount ? " " + l.amount.value : "")).ToList();
            return layers.Count > 0 ? $"{kind}[{string.Join(",", layers)}]" : kind;
        }

        static string Tile(GameEntity tile) => tile == null || !tile.hasTile ? "-" : (tile.tile.id.StartsWith("Tile") ? tile.tile.id.Substring(4) : tile.tile.id)
            + (tile.hasMulticolor ? "(" + string.Join("+", tile.multicolor.colors) + ")" : "") + (tile.hasTileDirectionalDirection ? ">" + tile.tileDirectionalDirection.currentDirection.id : "");

        static System.Collections.Generic.IEnumerable<T> And<T>(this System.Collections.Generic.IEnumerable<T> a, System.Collections.Generic.IEnumerable<T> b) =>
            (a ?? Enumerable.Empty<T>()).Concat(b ?? Enumerable.Empty<T>());
    }
}
