/*
 * Builds and queries a pointy-topped hex board for a Unity scene whose cells are Entitas game
 * entities. Populate (or EditorPopulate in the editor) sizes the grid from the board config into
 * static fields and builds a Grids2 rectangle grid. It also builds a grid-to-world map aligned
 * inside the camera view. A coroutine then sends one cell-create command per grid point to the
 * next or active board entity. The query methods turn Vector2 board positions into grid points by
 * truncating to int, find the GameCell there and reach its entity through the Entitas entity link.
 * Cleaning, activation and deactivation work on the entities passed in and never touch the grid or
 * map.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Gamelogic.Grids2;
using Gamelogic.Extensions;
using System.Linq;
using Entitas.Unity;

namespace TelleFen
{
    /// <summary>
    /// The grid and map fields are replaced on each populate with a positive size, so a caller
    /// holding a Grid2 from an earlier populate still has the old one.
    /// </summary>
    public class GameBoard : MonoBehaviour, IBoardController
	{
        /// <summary>
        /// The four alignment settings feed CreateMap: the first pair places the whole grid inside
        /// ScreenRect, and the second pair shifts it by the cell pivot.
        /// </summary>
        [Tooltip ("How the grid should be horizontal aligned on screen")]
        public HorizontalAlignment horizontalAlignment;

        [Tooltip ("How the grid should be vertical aligned on screen")]
        public VerticalAlignment verticalAlignment;

        [Tooltip ("How the grid should be horizontal aligned depending on the pivot of the cell used")]
        public HorizontalAlignment horizontalAnchorPivot;

        [Tooltip ("How the grid should be vertical aligned depending on the pivot of the cell used")]
        public VerticalAlignment verticalAnchorPivot;

        /// <summary>
        /// Static, so every GameBoard instance shares one size. Each populate overwrites it, and
        /// CreateGrid and CreateCells read it afterwards.
        /// </summary>
        [Tooltip ("The dimensions for the grid to use.")]
        protected static InspectableGridPoint2 gridDimensions = new InspectableGridPoint2();
        /// <summary>
        /// Row count from the config, without extra or ceil rows. CreateCells treats grid rows with
        /// Y greater than this as extra rows.
        /// </summary>
        protected static int dataRows;

        /// <summary>
        /// Null until the first populate with a positive size. The position lookups check for null
        /// and return null or empty results, but GetRowCells and GetNeighborsFromDirection use it
        /// directly.
        /// </summary>
        public Grid2<GameCell> grid;
        /// <summary>
        /// Grid-to-world mapping built alongside grid. No method in this class reads it back.
        /// </summary>
        public GridMap<GridPoint2> map;

        /// <summary>
        /// World-space rectangle seen by the main orthographic camera, centred on the origin
        /// whatever the camera position. With orthographicSize 5 on a 1920x1080 screen it gives
        /// height 10 and width 17.78, so a rect starting at (-8.89, -5).
        /// </summary>
        public static Rect ScreenRect
        {
            get
            {
                float height = Camera.main.orthographicSize * 2f;
                float width = Screen.width * height / Screen.height;
                return new Rect (-width / 2f, -height / 2f, width, height);
            }
        }

        #region IBoardController Support
        /// <summary>
        /// Synchronous variant that sizes and builds grid and map the same way as Populate, then
        /// hands both to createCells instead of issuing entity commands. With a non-positive size
        /// nothing is rebuilt, the callback is not called, and grid and map keep their earlier
        /// values.
        /// </summary>
        public void EditorPopulate(BoardData data, Action<Grid2<GameCell>, GridMap<GridPoint2>> createCells = null, bool showExtraRows = false)
        {
            // Missing data or config is replaced by defaults so sizing can still run. The
            // defaults' columns and rows then decide whether a grid is built.
            if (data == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Board Data. Creating new one.");
                data = new BoardData();
            }

            if (data.config == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Board Config Data. Creating new one.");
                data.config = new BoardConfigData();
            }

            if (data != null && data.config != null)
            {
                dataRows = data.config.rows;
                gridDimensions.x = data.config.columns;
                // Height adds one ceil row when ceilRows is set, and the extra rows only when
                // showExtraRows is true. For example, rows 10, extraRows 3 and ceilRows true give
                // 14 rows with extras and 11 without.
                gridDimensions.y = showExtraRows ? data.config.rows + data.config.extraRows + (data.config.ceilRows ? 1 : 0) : data.config.rows + (data.config.ceilRows ? 1 : 0);
            }

            if(gridDimensions.x > 0 && gridDimensions.y > 0)
            {
                grid = CreateGrid();
                map = CreateMap(grid);

                if (createCells != null)
                {
                    createCells(grid, map);
                }
            }
        }

        /// <summary>
        /// Runtime build that sizes the grid like EditorPopulate, replaces grid and map, then
        /// starts CreateCells. The coroutine's cell loop has no yield inside it, so all create
        /// commands are issued before Populate returns. The fill-finish mark on commandEntity lands
        /// only after the frame ends.
        /// </summary>
        public void Populate(BoardData data, string boardConfigurationId, out Grid2<GameCell> boardGrid, bool isNextBoard, bool showExtraRows = false, bool activateCells = true, GameEntity commandEntity = null) 
        {
            // Cleared first so the caller gets null when the size turns out invalid.
            boardGrid = null;
            if (data == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Board Data. Creating new one.");
                data = new BoardData();
            }

            if (data.config == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Board Config Data. Creating new one.");
                data.config = new BoardConfigData();
            }

            if (data != null && data.config != null)
            {
                dataRows = data.config.rows;
                gridDimensions.x = data.config.columns;
                gridDimensions.y = showExtraRows ? data.config.rows + data.config.extraRows + (data.config.ceilRows ? 1 : 0) : data.config.rows + (data.config.ceilRows ? 1 : 0);
            }

            if(gridDimensions.x > 0 && gridDimensions.y > 0)
            {
                grid = CreateGrid();
                map = CreateMap(grid);

                // The grid goes out with no cell values written here; CreateCells only issues
                // create commands.
                boardGrid = grid;
                StartCoroutine(CreateCells(data, boardConfigurationId, showExtraRows, activateCells, isNextBoard, commandEntity));
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Incorrect grid dimensions.");
            }

        }

        /// <summary>
        /// Truncates toward zero, so (2.7, 3.9) reads cell (2, 3) and -0.5 reads index 0. Returns
        /// null when there is no grid or the point lies outside it.
        /// </summary>
        public GameCell GetGameCellFromPosition(Vector2 boardPosition)
        {
            GameCell gameCell = null;
            GridPoint2 position = new GridPoint2((int)boardPosition.x, (int)boardPosition.y);
            if(grid != null)
            {
                if(grid.Contains(position))
                {
                    gameCell = grid.GetValue(position);
                }
            }
            return gameCell;
        }

        /// <summary>
        /// Looks up the entity through the Entitas link on the cell's GameObject the first time and
        /// caches it on the GameCell, so later calls skip the link. Returns null when no cell is
        /// found.
        /// </summary>
        public GameEntity GetGameEntityFromPosition(Vector2 boardPosition)
        {
            GameEntity gameEntity = null;
            GameCell gameCell = GetGameCellFromPosition(boardPosition);
            if(gameCell != null)
            {
                if(gameCell.entity == null)
                {
                    gameCell.entity = (GameEntity)gameCell.gameObject.GetEntityLink().entity;
                }

                gameEntity = gameCell.entity;
            }
            return gameEntity;
        }

        /// <summary>
        /// Returns the orthogonal hex neighbours of the point without checking that they lie in the
        /// grid. GetCellEntities later drops off-grid ones, because the entity lookup gives null
        /// there.
        /// </summary>
        public List<Vector2> GetNeighboursPositions(Vector2 boardPosition)
        {
            var neighours = new List<Vector2>();
            if (grid != null)
            {
                var pointPosition = new GridPoint2((int)boardPosition.x, (int)boardPosition.y);
                var neighborsPoints = PointyHexPoint.GetOrthogonalNeighbors(pointPosition);
                if(neighborsPoints != null)
                {
                    foreach(var neighboursPoint in neighborsPoints)
                    {
                        neighours.Add(neighboursPoint.ToVector2());
                    }
                }
            }
            return neighours;
        }

        /// <summary>
        /// Hex step distance, computed as HexNorm of the difference between the two truncated
        /// points and returned as a float.
        /// </summary>
        public float GetCellsDistance(Vector2 cell1, Vector2 cell2)
        {
            float distance = 0;
            var cell1Point = new GridPoint2((int)cell1.x, (int)cell1.y);
            var cell2Point = new GridPoint2((int)cell2.x, (int)cell2.y);

            distance = PointyHexPoint.HexNorm(cell1Point - cell2Point);

            return distance;
        }

        /// <summary>
        /// Scans every grid point and keeps those within range hex steps. Only in-grid points come
        /// back, the centre itself is included at distance 0, and the cost grows with grid size
        /// rather than range.
        /// </summary>
        public List<Vector2> GetNeighboursPositionsWithinRange(Vector2 boardPosition, int range)
        {
            var neighours = new List<Vector2>();
            if (grid != null)
            {
                var entityPoint = new GridPoint2((int)boardPosition.x, (int)boardPosition.y);
                var neighboursPoints = grid.Points.Where(p =>
                    PointyHexPoint.HexNorm(p - entityPoint) <= range
                );
                if(neighboursPoints != null)
                {
                    foreach(var neighboursPoint in neighboursPoints)
                    {
                        neighours.Add(neighboursPoint.ToVector2());
                    }
                }
            }
            return neighours;
        }

        /// <summary>
        /// A range above 1 uses the range scan, which includes the source's own cell. Any range up
        /// to 1, including 0 or negative, means the immediate ring. getEmptyCells defaults to true
        /// here, so unoccupied cells count unless the caller says otherwise.
        /// </summary>
        public List<GameEntity> GetCellNeighbours(GameEntity source, int range = 1, bool getEmptyCells = true)
		{
			var neighbours = new List<GameEntity>();

            if(source != null && source.hasBoardPosition)
            {
                List<Vector2> neighborhoodPositions;
                if (range > 1)
                {
                    neighborhoodPositions = GetNeighboursPositionsWithinRange(source.boardPosition.value, range);
                }
                else
                {
                    neighborhoodPositions = GetNeighboursPositions(source.boardPosition.value);
                }

                if (neighborhoodPositions != null && neighborhoodPositions.Count > 0)
                {
                    neighbours = GetCellEntities(neighborhoodPositions, getEmptyCells);
                }

                // Only a ring lookup with results is stored on the source as its Neighbours
                // component, and only when none exists yet. Later calls with a different
                // getEmptyCells value leave it unchanged.
                if(neighbours != null && neighbours.Count > 0 && !source.hasNeighbours && range <= 1)
                {
                    source.AddNeighbours(neighbours);
                }
            }

			return neighbours;
		}
		
        /// <summary>
        /// Merges each source's neighbours without duplicates, keeping first-seen order; the
        /// List.Contains check makes this quadratic in result size. Each source's own cell can
        /// appear when range is above 1, and per-source caching follows GetCellNeighbours.
        /// </summary>
        public List<GameEntity> GetCellsNeighbours(List<GameEntity> sources, int range, bool getEmptyCells = false)
        {
            var neighbours = new List<GameEntity>();
            if(sources != null && sources.Count > 0)
            {
                foreach (GameEntity source in sources)
                {
                    var entityNeighbours = GetCellNeighbours(source, range, getEmptyCells);
                    if(entityNeighbours != null && entityNeighbours.Count > 0)
                    {
                        foreach (GameEntity entityNeighbour in entityNeighbours)
                        {
                            if(entityNeighbour != null && !neighbours.Contains(entityNeighbour))
                            {
                                neighbours.Add(entityNeighbour);
                            }
                        }
                    }
                }
            }
            return neighbours;
        }

		/// <summary>
		/// Returns cells in the source's row within range, where range -1 means the whole row. The
		/// source's own cell is among the positions and stays if it passes the getEmptyCells
		/// filter.
		/// </summary>
		public List<GameEntity> GetRowNeighbours(GameEntity source, int range, bool getEmptyCells = false)
		{
			var neighbours = new List<GameEntity>();
            if(source != null && source.hasBoardPosition)
            {
                var neighborhoodPositions = GetRowNeighboursPositions(source.boardPosition.value, range);
                if (neighborhoodPositions != null && neighborhoodPositions.Count > 0)
                {
                    neighbours.AddRange(GetCellEntities(neighborhoodPositions, getEmptyCells));
                }
            }

			return neighbours;
		}

        /// <summary>
        /// getEmptyCells works the other way round from GetCellEntities here: false returns every
        /// cell entity in the row, true only those marked isEmpty. The entity comes from the cell's
        /// UnityViewController rather than the link cache, and grid must already be set.
        /// </summary>
        public List<GameEntity> GetRowCells(int row, bool getEmptyCells = false)
        {
            var gameEntitiesList = new List<GameEntity>();
            var gridPointCellPairList = grid.Where((e, b) => e.point.Y == row).ToList();

            if (gridPointCellPairList != null && gridPointCellPairList.Count > 0)
            {
                gameEntitiesList = new List<GameEntity>();

                foreach(var pointCellPair in gridPointCellPairList)
                {
                    if(pointCellPair.cell != null)
                    {
                        GameEntity gameEntity = (GameEntity)pointCellPair.cell.GetComponent<UnityViewController>().Entity;

                        if(!getEmptyCells || gameEntity.isEmpty)
                        {
                            gameEntitiesList.Add(gameEntity);
                        }
                    }
                }
            }

            return gameEntitiesList;
        }

        /// <summary>
        /// Collects cells along one of four grid directions from source; any other direction gives
        /// an empty list. East and West take the rest of the source row beyond its column.
        /// SouthWest takes points in the source column with Y below the source row but not below
        /// currentVisibleRow. Needs an active board entity with currentVisibleRow and a source with
        /// boardPosition.
        /// </summary>
        public List<GameEntity> GetNeighborsFromDirection(GameEntity source, Vector2 direction, bool getEmptyCells = false)
        {
            var neighbours = new List<GameEntity>();
            
			var row = source.boardPosition.value.y;
            var column = source.boardPosition.value.x;

            // Points with Y under this value are left out by the SouthEast and SouthWest branches.
            var currentVisibleRow = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value;

            var gridPointCellPairList = new List<PointCellPair<GridPoint2, GameCell>>();

			// Directions are compared as Vector2 against the grid constants, using Unity's
			// approximate vector equality.
			if(direction == (Vector2)PointyHexPoint.East)
			{
                //east
                gridPointCellPairList = grid.Where( (e, b) => e.point.Y == row && e.point.X > column).ToList();
			}
			else if(direction == (Vector2)PointyHexPoint.West)
			{
                //west
                gridPointCellPairList = grid.Where( (e, b) => e.point.Y == row && e.point.X < column).ToList();
			}
            else if(direction == (Vector2)PointyHexPoint.SouthEast)
            {
                //southeast -> Should be checked one by one

                GridPoint2 currentDirection = new GridPoint2((int)direction.x, (int)direction.y);
                // SouthEast walks from the source one step at a time: from (c, r) with direction
                // (dx, dy) it visits (c+dx, r+dy), then (c+2dx, r+2dy), and so on. It stops at the
                // first point missing from the grid or with Y below currentVisibleRow, so a gap
                // ends the walk. An off-grid source collects nothing.
                GridPoint2 point = new GridPoint2((int)source.boardPosition.value.x, (int)source.boardPosition.value.y);
                GameCell tempCell = grid.Contains(point) ? grid[point] : null;
                
                while(tempCell != null)
                {
                    point = point + currentDirection;
                    if(point.Y >= currentVisibleRow)
                    {
                        tempCell = grid.Contains(point) ? grid[point] : null;
                        if(tempCell != null)
                        {
                            var gridPointCellPair = new PointCellPair<GridPoint2, GameCell>(point, tempCell);
                            gridPointCellPairList.Add(gridPointCellPair);
                        }
                    }
                    else
                    {
                        tempCell = null;
                    }
                }
            }
			else if(direction == (Vector2)PointyHexPoint.SouthWest)
			{
                //southwest
                gridPointCellPairList = grid.Where( (e, b) => e.point.X == column && e.point.Y < row && e.point.Y >= currentVisibleRow).ToList();
			}

			if(gridPointCellPairList != null && gridPointCellPairList.Count > 0)
			{
				foreach(var pointCellPair in gridPointCellPairList)
				{
                    GameEntity gameEntity = (GameEntity)pointCellPair.cell.GetComponent<UnityViewController> ().Entity;
                    if(gameEntity != null && gameEntity.isCell)
                    {
                        // Same filter as GetCellEntities: only occupied cells, unless
                        // getEmptyCells is true.
                        if(getEmptyCells || (gameEntity.hasAttached && gameEntity.attached.entity != null))
                        {
                            neighbours.Add(gameEntity);
                        }
                    }
				}
			}

            return neighbours;
        }

        /// <summary>
        /// Looks up the direction vector by id in the data manager and returns the entity one step
        /// away. An unknown id or an off-grid target gives null.
        /// </summary>
        public GameEntity GetNeighborFromDirection(GameEntity source, string directionId)
        {
            GameEntity gameEntity = null;
            var directionData = Singleton<DataManagerImpl>.instance.GetDirection(directionId);
            if(directionData != null)
            {
                var direction = directionData.direction;
                var tempPosition = source.boardPosition.value + direction;
                gameEntity = GetGameEntityFromPosition(tempPosition);
            }
            return gameEntity;
        }

        /// <summary>
        /// Returns points in the source's row, filtered to hex distance range unless range is -1.
        /// Range 0 keeps only the source point, and any other negative range keeps none.
        /// </summary>
        public List<Vector2> GetRowNeighboursPositions(Vector2 boardPosition, int range)
        {
            var neighours = new List<Vector2>();
            if (grid != null)
            {
                var entityPoint = new GridPoint2((int)boardPosition.x, (int)boardPosition.y);
                var rowNeighboursPoints = grid.Points.Where(p =>  p.Y == entityPoint.Y);

                List<GridPoint2> neighboursPoints = new List<GridPoint2>();

                if(range != -1)
                {
                    var rangeNeighboursPoints = rowNeighboursPoints.Where(p =>
                        PointyHexPoint.HexNorm(p - entityPoint) <= range
                    );

                    neighboursPoints.AddRange(rangeNeighboursPoints);
                }
                else
                {
                    neighboursPoints.AddRange(rowNeighboursPoints);
                }

                if(neighboursPoints != null && neighboursPoints.Count > 0)
                {
                    foreach(var neighboursPoint in neighboursPoints)
                    {
                        neighours.Add(neighboursPoint.ToVector2());
                    }
                }
            }
            return neighours;
        }

        /// <summary>
        /// Returns the entity one step along direction, or null when that point has no cell.
        /// </summary>
        public GameEntity GetNeighbourEntity(Vector2 boardPosition, Vector2 direction)
        {
            GameEntity entity = null;
            var neighbourPosition = boardPosition + direction;

            entity = GetGameEntityFromPosition(neighbourPosition);

            return entity;
        }

        /// <summary>
        /// Picks the neighbour direction to snap to. It uses the angle (0 to 180) between
        /// hitPosition - targetPosition and world right, and which side of the X axis the hit lies
        /// on. The narrow arcs near 0 and 180 prefer East or West and fall back to a diagonal. The
        /// wide arcs prefer a diagonal and fall back to East or West, and the fallback is returned
        /// without being checked.
        /// </summary>
        public Vector2 CalculateSnapDirection(Vector3 targetPosition, Vector3 hitPosition, Vector2 boardPosition)
        {
            Vector2 snapDirection = new Vector2();

            Vector3 cursorDirection = hitPosition - targetPosition;

            float angle = Vector3.Angle(cursorDirection, Vector3.right);

            // The z of cross(d, right) is -d.y, so upperSide is true when the hit lies below
            // targetPosition in world Y. A hit exactly on the axis gives z 0 and counts as the
            // bottom side.
            float dot = Vector3.Cross(cursorDirection, Vector3.right).normalized.z;
            bool upperSide = dot > 0;

            GridPoint2 snapPosition = PointyHexPoint.East;

            // Boundary angles go to the first branch that matches: exactly 30 uses the East arc,
            // 90 the NorthEast/SouthEast arc and 150 the West arc.
            if(angle >= 0 && angle <= 30) //Small arc 0
            {
                snapPosition = PointyHexPoint.East;
                if(!isValidSnapPosition(boardPosition + snapPosition.ToVector2()))
                {
                    if(upperSide) //Upper side
                    {
                        snapPosition = PointyHexPoint.NorthEast; //Arc 1
                    }
                    else //Bottom side
                    {
                        snapPosition = PointyHexPoint.SouthEast; //Arc 6
                    }
                }
            }
            else if(angle >= 150 && angle <= 180) //Small arc 3
            {
                snapPosition = PointyHexPoint.West;
                if(!isValidSnapPosition(boardPosition + snapPosition.ToVector2()))
                {
                    if(upperSide) //Upper side
                    {
                        snapPosition = PointyHexPoint.NorthWest; //Arc 2
                    }
                    else //Bottom side
                    {
                        snapPosition = PointyHexPoint.SouthWest; //Arc5
                    }
                }
            }
            else if(angle >= 30 && angle <= 90) //Big arc 1 and 6
            {
                // Example: d = (1, -1, 0) gives angle 45 and z 1, so NorthEast is chosen, or East
                // if NorthEast is not a free cell.
                if(upperSide) //Upper
                {
                    snapPosition = PointyHexPoint.NorthEast; //Arc 1
                }
                else //Bottom
                {
                    snapPosition = PointyHexPoint.SouthEast; //Arc 6
                }

                if(!isValidSnapPosition(boardPosition + snapPosition.ToVector2()))
                {
                    snapPosition = PointyHexPoint.East;
                }
            }
            else if(angle >= 90 && angle <= 150) //Big arc 2 and 5
            {
                if(upperSide) //Upper
                {
                    snapPosition = PointyHexPoint.NorthWest; //Arc 2
                }
                else //Bottom
                {
                    snapPosition = PointyHexPoint.SouthWest; //Arc 5
                }

                if(!isValidSnapPosition(boardPosition + snapPosition.ToVector2()))
                {
                    snapPosition = PointyHexPoint.West;
                }
            }

            snapDirection = snapPosition.ToVector2();

            return snapDirection;
        }

        /// <summary>
        /// A position is valid only if it has a cell entity marked isEmpty; off-grid points are
        /// never valid.
        /// </summary>
        protected bool isValidSnapPosition(Vector2 position)
        {
            bool isValid = false;
            var gameEntity = GetGameEntityFromPosition(position);
            if(gameEntity != null)
            {
                isValid = gameEntity.isEmpty;
            }

            return isValid;
        }

        /// <summary>
        /// Reads the cell GameObject's transform. When no cell is found it logs a warning and
        /// returns Vector3.one.
        /// </summary>
        public Vector3 GetCellPosition(Vector2 point)
        {
            Vector3 position = Vector3.one;

            GameCell cell = GetGameCellFromPosition(point);	
            
            if(cell != null && cell.gameObject != null)
            {
                position = cell.gameObject.transform.position;
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to find a cell in this position: " + point.ToString());
            }

            return position;
        }

        /// <summary>
        /// Reads the entity's Position component rather than the cell transform. It returns
        /// Vector3.one with no warning when there is no entity or no position.
        /// </summary>
        public Vector3 GetCellEntityPosition(Vector2 point)
        {
            Vector3 position = Vector3.one;

            GameEntity gameEntity = GetGameEntityFromPosition(point);	
            if(gameEntity != null && gameEntity.hasPosition)
            {
                position = gameEntity.position.value;
            }

            return position;
        }

		/// <summary>
		/// Keeps cell entities only. With getEmptyCells false a cell must have an Attached
		/// component whose entity is set; with true every cell passes. Off-grid positions drop out
		/// because the lookup returns null.
		/// </summary>
		public List<GameEntity> GetCellEntities(List<Vector2> positions, bool getEmptyCells = false)
		{
			var gameEntitiesList = new List<GameEntity>();
			foreach(Vector2 position in positions)
			{
				GameEntity gameEntity = GetGameEntityFromPosition(position);
				if(gameEntity != null && gameEntity.isCell)
				{
					if(getEmptyCells || (gameEntity.hasAttached && gameEntity.attached.entity != null))
					{
						gameEntitiesList.Add(gameEntity);
					}
				}
			}
			return gameEntitiesList;
		}

        /// <summary>
        /// Teardown is spread over the next frame ends; see CleanBoardCoroutine for the order.
        /// </summary>
        public void CleanBoard(GameEntity board, GameEntity [] cells, GameEntity cleanBoardEntity) 
        {
            StartCoroutine (CleanBoardCoroutine (board, cells, cleanBoardEntity));
        }
        #endregion IBoardController Support

        /// <summary>
        /// Builds a pointy-hex fat rectangle from the shared gridDimensions, so a populate call
        /// must set them first.
        /// </summary>
        Grid2<GameCell> CreateGrid() 
        {
            var dimensions = gridDimensions.GetGridPoint();
            var rectangle = ExplicitShape.Hex.PointyFatRectangle(dimensions);

            var grid = new Grid2<GameCell>(rectangle);
			return grid;
        }

		/// <summary>
		/// Maps grid to world using the hex space transform with a half-turn about X, which negates
		/// Y. It composes that with a unit scale, aligns the result inside ScreenRect and shifts it
		/// by the anchor pivot. HexRound handles the world-to-grid direction.
		/// </summary>
		GridMap<GridPoint2> CreateMap(IExplicitShape<GridPoint2> grid) 
		{
            Vector3 scale = Vector2.one.To3DXY(1f);

            var scaleMap = Map.Linear(Matrixf33.Scale(scale));
            
            var postTransform = Map.Linear(PointyHexPoint.SpaceMapTransform.Mul(Matrixf33.RotateX(Mathf.PI)));

            postTransform = Map.ComposeWith(postTransform, scaleMap);
            
            var rounding = Map.HexRound();

            // Reads Camera.main at build time, so later camera changes do not move an existing
            // map.
            Bounds boundsGrid = new Bounds(ScreenRect.center, ScreenRect.size);

            var alignGridMap = Map.AlignGridInRect(postTransform, grid, p => scale, p => p.ToVector2().To3DXY(), boundsGrid, horizontalAlignment, verticalAlignment);
            var anchorPivot = Map.AnchorPivotInRect(alignGridMap, grid, p => scale, horizontalAnchorPivot, verticalAnchorPivot);

            var map = new GridMap<GridPoint2>(anchorPivot, rounding);

			return map;
		}

		/// <summary>
		/// Sends one cell-create command per grid point within a single frame. After the frame ends
		/// it marks commandEntity as a BoardFillFinish command for the current level board. Id and
		/// config come from the stored CellJson when there is one, otherwise from row-based
		/// defaults.
		/// </summary>
		IEnumerator CreateCells(BoardData data, string boardConfigurationId, bool fillExtraRows, bool activateCells, bool isNextBoard, GameEntity commandEntity = null) 
		{
            foreach (GridPoint2 gridPoint in grid.Points) 
			{
                var cellJson = data.GetCellJson(gridPoint);
                string cellId = "CellDefault";
                CellData cellData = null;
                CellConfigData configData = new CellConfigData();

                // Example with rows 10, extraRows 3 and ceilRows set: the height is 14, so Y 11
                // and 12 get an empty config and Y 13, the last row, is non-attachable. Y 10 is
                // not past dataRows and keeps the default.
                if(fillExtraRows && gridPoint.Y > dataRows)
                {
                    if(gridPoint.Y == gridDimensions.y - 1)
                    {
                        cellId = "CellNonAttachable";
                    }
                    else
                    {
                        configData.isEmpty = true;
                    }
                }
                
                // Row 0 always gets a ceil cell, whether or not ceilRows is set, and this
                // overrides the extra-row id.
                if(gridPoint.Y == 0)
                {
                    cellId = "CellCeil";
                }

                // Row-based defaults apply only when no CellJson is stored. A stored one with
                // configurations supplies its own id and first configuration instead; one with an
                // empty list keeps the defaults.
                if(cellJson == null)
                {
                    cellJson = new CellJson();
                    cellJson.boardPosition.value = gridPoint;
                    cellJson.configurations = new List<CellConfigData>();
                    cellJson.configurations.Add(configData);
                    cellJson.id = cellId;
                }
                else if(cellJson != null && cellJson.configurations != null && cellJson.configurations.Count > 0)
                {
                    configData = cellJson.configurations[0];
                    cellId = cellJson.id;
                }

                cellData = Singleton<BoardManagerImpl>.instance.GetCellData(cellId);

                // The parameter is overwritten on the first point, so every later point reuses the
                // first spawn configuration's Id.
                if(string.IsNullOrEmpty(boardConfigurationId))
                {
                    boardConfigurationId = data.spawnSettings.configurations[0].Id;
                }

                // A configuration whose configId matches replaces the earlier choice; without a
                // match, the default or first one stays.
                foreach (var config in cellJson.configurations)
                {
                    if (config.configId.Equals(boardConfigurationId))
                    {
                        configData = config;
                        break;
                    }
                }

                // The next board takes precedence when isNextBoard is set and it has a Board
                // component, otherwise the active board. With neither, the point gets no command.
                if (isNextBoard && Contexts.sharedInstance.game.level.nextBoardEntity != null && Contexts.sharedInstance.game.level.nextBoardEntity.hasBoard)
                {
                    Contexts.sharedInstance.game.CreateCellCreateCommand(cellData, configData, gridPoint, Contexts.sharedInstance.game.level.nextBoardEntity);
                }

                else if (Contexts.sharedInstance.game.level.activeBoardEntity != null && Contexts.sharedInstance.game.level.activeBoardEntity.hasBoard)
                {
                    Contexts.sharedInstance.game.CreateCellCreateCommand(cellData, configData, gridPoint, Contexts.sharedInstance.game.level.activeBoardEntity);
                }   
            }

			// The fill-finish mark is added only after this frame ends, so it always follows every
			// create command issued above.
			yield return new WaitForEndOfFrame ();

			if (commandEntity != null) 
			{
				commandEntity.AddBoardFillFinish (Contexts.sharedInstance.game.currentLevelBoardEntity);
				commandEntity.isCommand = true;
			}
        }

        /// <summary>
        /// Teardown in three steps around frame ends. First, cells lose their inner view components
        /// and are flagged destroyed. Next, a NextBoardInitialize command entity is created. Last,
        /// the board is flagged destroyed. The board entity therefore outlives its cells by two
        /// frame ends and is still there when the command appears.
        /// </summary>
        IEnumerator CleanBoardCoroutine(GameEntity board, GameEntity [] cells, GameEntity cleanBoardEntity)
        {
            if (cells != null && cells.Length > 0) {
                foreach (GameEntity cell in cells) {
                    if (cell != null) {
                        if (cell.hasView && cell.view.instance != null) {
                            cell.view.instance.DeleteInnerComponents ();
                        }
                        cell.isDestroyed = true;
                    }
                }
            }
            yield return new WaitForEndOfFrame ();

			GameEntity commandEntity = Contexts.sharedInstance.game.CreateEntity ();
			commandEntity.isNextBoardInitialize = true;
			commandEntity.isCommand = true;

            yield return new WaitForEndOfFrame ();

            if (board != null) {
                board.isDestroyed = true;
            }
        }

        /// <summary>
        /// Sets isActive on each non-null cell and moves the board to the origin; board must not be
        /// null.
        /// </summary>
        public void Activate(GameEntity board, bool activate, GameEntity [] cells)
        {
            if (cells != null && cells.Length > 0)
            {
                foreach (GameEntity cell in cells)
                {
                    if (cell != null)
                    {
                        cell.isActive = activate;
                    }
                }
            }
            board.ReplacePosition(Vector3.zero);
        }

        /// <summary>
        /// Turns cells off and flags them and the board as consumed. Unlike CleanBoard, it flags
        /// nothing destroyed and starts no coroutine.
        /// </summary>
        public void Deactivate(GameEntity board,GameEntity [] cells)
        {
            if (cells != null && cells.Length > 0) {
                foreach (GameEntity cell in cells) {
                    if (cell != null) {
                        cell.isActive = false;
                        cell.isConsumed = true;
                    }
                }
            }

            if (board != null) {
                board.isConsumed = true;
            }
        }
	}
}
