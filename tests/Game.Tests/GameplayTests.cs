using System.Linq;

namespace Game.Tests
{
    /// <summary>Level_0001 played as the program runs it: row 1 Blue Blue Red Red Yellow under the ceiling, a green
    /// at (2,2) hanging from the two reds and a yellow at (1,3) hanging from the green; the shooter loads reds.</summary>
    public class GameplayTests
    {
        readonly GameContext game;

        public GameplayTests()
        {
            Start.Splash("gameplay", 0);
            Start.Play(3);
            game = Contexts.sharedInstance.game;
            Start.WaitForMove();
        }

        /// <summary>The three reds and the two bubbles that hung from them fall into the stage's collector, which scores each.</summary>
        [Fact]
        public void AShotFliesToWhereItIsAimedAttachesAndThreeOfAColourMatchAndDropWhatHungFromThemIntoTheCollectorWhichScoresThem()
        {
            Shoot(0, 2);
            Start.WaitForMove();
            Assert.Equal("TileRed", Tile(0, 2));
            Assert.Equal(new[] { "TileRed", "TileRed", "TileGreen" }, new[] { Tile(2, 1), Tile(3, 1), Tile(2, 2) });
            Assert.Equal(0f, ScoreManagerImpl.instance.CurrentScore);

            var collected = new System.Collections.Generic.List<string>();
            float scoreAtFirst = -1;
            game.GetGroup(GameMatcher.TileCollect).OnEntityAdded += (g, e, i, c) =>
            {
                if (scoreAtFirst < 0) scoreAtFirst = ScoreManagerImpl.instance.CurrentScore;
                collected.Add(e.tileCollect.tileEntity.tile.id);
            };
            Shoot(3, 2);
            Assert.All(new[] { Tile(2, 1), Tile(3, 1), Tile(3, 2), Tile(1, 3) }, Assert.Null);
            Assert.Equal(new[] { "TileBlue", "TileBlue", "TileRed", "TileYellow" }, new[] { Tile(0, 1), Tile(1, 1), Tile(0, 2), Tile(4, 1) });
            Assert.True(Engine.RunUntil(() => game.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.StageElement)).count == 0, 300));
            Assert.Equal(new[] { "TileGreen", "TileRed", "TileRed", "TileRed", "TileYellow" }, collected.OrderBy(t => t));
            Assert.True(Engine.RunUntil(() => ScoreManagerImpl.instance.CurrentScore > scoreAtFirst, 60));
        }

        /// <summary>An empty cell of a spawn group takes one of the board's available tiles: a plain one, or for a group with a
        /// colour mix the multicolour tile, with that mix's colours.</summary>
        [Theory]
        [InlineData(false, "TileBlue", "")]
        [InlineData(true, "TileNormalMulticolor", "Red Blue")]
        public void SpawnGroups(bool colourMix, string tile, string colours)
        {
            var settings = BoardManagerImpl.instance.GetCurrentBoardData(game.level.activeBoardEntity.board.boardId).spawnSettings;
            var available = settings.availableTiles;
            settings.availableTiles = new[] { "TileBlue", "TileNormalMulticolor" }.Select(id => new SpawnTileProbability { tileId = id, tileWeight = 1 }).ToList();
            var mix = new TileMulticolorConfigData { id = "Mix" };
            mix.configs.Add(new System.Collections.Generic.List<TileColor> { TileColor.Red });
            mix.configs.Add(new System.Collections.Generic.List<TileColor> { TileColor.Blue });
            Cell(0, 2).AddGroupSpawn(new GroupSpawnData { groupId = "Group" }, null, colourMix ? new System.Collections.Generic.List<TileMulticolorConfigData> { mix } : null);
            Assert.True(Engine.RunUntil(() => Tile(0, 2) != null, 60));
            settings.availableTiles = available;

            var spawned = Cell(0, 2).attached.entity;
            Assert.Equal(tile, spawned.tile.id);
            Assert.Equal(colours, spawned.hasMulticolor ? string.Join(" ", spawned.multicolor.colors) : "");
        }

        /// <summary>A blue placed under the two blues and beside the green, then the red shot: the reds go, the green is still
        /// held through the blue, and the yellow through the green.</summary>
        [Fact]
        public void ABubbleStillHeldThroughAnotherColourStays()
        {
            game.CreateTileCreateByCellCommand("TileBlue", Cell(1, 2), null, game.level.activeBoardEntity.board.boardId, null);
            Assert.True(Engine.RunUntil(() => Tile(1, 2) == "TileBlue", 60));

            Shoot(3, 2);
            Assert.All(new[] { Tile(2, 1), Tile(3, 1), Tile(3, 2) }, Assert.Null);
            Assert.Equal(new[] { "TileBlue", "TileGreen", "TileYellow", "TileBlue" }, new[] { Tile(1, 2), Tile(2, 2), Tile(1, 3), Tile(0, 1) });
        }

        /// <summary>A shot whose cell is taken when it arrives attaches nowhere: it falls into the collector as a stage tile
        /// and the turn goes on, the move spent.</summary>
        [Fact]
        public void AShotWhoseCellIsTakenOnArrivalFallsAndTheTurnGoesOn()
        {
            var state = Contexts.sharedInstance.gameState;
            int moves = state.moves.count;
            var camera = Camera.main;
            Vector3 end = camera.WorldToScreenPoint(Cell(0, 2).position.value);
            Input.SetMouse(camera.WorldToScreenPoint(game.shooterEntity.position.value + Vector3.up * 2f), true);
            Engine.RunFrames(2);
            Input.SetMouse(end, true);
            Engine.RunFrames(2);
            Input.SetMouse(end, false);
            Engine.RunFrames(1);
            game.CreateTileCreateByCellCommand("TileBlue", Cell(0, 2), null, game.level.activeBoardEntity.board.boardId, null);
            Assert.True(Engine.RunUntil(() => game.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.StageElement)).count == 0 &&
                state.inputState.enabled, 600));
            Assert.Equal("TileBlue", Tile(0, 2));
            Assert.Equal(moves - 1, state.moves.count);
        }

        GameEntity Cell(int x, int y) => game.level.activeBoardEntity.board.instance.GetGameEntityFromPosition(new Vector2(x, y));

        string Tile(int x, int y) => Cell(x, y).hasAttached ? Cell(x, y).attached.entity.tile.id : null;

        /// <summary>Press above the shooter, drag to the cell's place on the screen, release there; then two seconds.</summary>
        void Shoot(int x, int y)
        {
            var camera = Camera.main;
            Vector3 start = camera.WorldToScreenPoint(game.shooterEntity.position.value + Vector3.up * 2f);
            Vector3 end = camera.WorldToScreenPoint(Cell(x, y).position.value);
            Input.SetMouse(start, true);
            Engine.RunFrames(2);
            Input.SetMouse(end, true);
            Engine.RunFrames(2);
            Input.SetMouse(end, false);
            Engine.RunFrames(120);
        }

        /// <summary>A weighted pick where no weighted tile is among the available ones, not even after the shooter's weights
        /// are refreshed from the board: no tile, instead of a pick that starts itself again and again.</summary>
        [Fact]
        public void AWeightedPickThatNoRefreshCanMeetGivesNoTile()
        {
            var settings = BoardManagerImpl.instance.GetCurrentBoardData(game.level.activeBoardEntity.board.boardId).spawnSettings;
            var available = settings.availableTiles;
            settings.availableTiles = new[] { "TileRed" }.Select(id => new SpawnTileProbability { tileId = id, tileWeight = 1 }).ToList();
            var weights = new System.Collections.Generic.List<SpawnTileProbability> { new SpawnTileProbability { tileId = "TileRed", tileWeight = 1 } };

            string id = BoardManagerImpl.instance.GetRandomTileId(new System.Collections.Generic.List<TileType> { TileType.Normal },
                new System.Collections.Generic.List<TileColor> { TileColor.Any }, null, new System.Collections.Generic.List<string> { "TileBlue" }, null, weights);
            settings.availableTiles = available;
            Assert.Null(id);
        }
    }
}
