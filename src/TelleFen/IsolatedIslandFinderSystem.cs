/*
 * Finds tiles that nothing holds up after a match. On a FindIsolatedIsland request it flood-fills
 * from hook cells, and from cells attached to not-ready tiles, marking every reachable valid cell
 * Visited. Active, non-empty, non-ceil cells left unvisited whose tile has not Matched become the
 * island. They are ordered by distance to the shooter and passed to CreateIsolatedIsland with the
 * request's source tile id and position. When no unvisited cell is left, the current level board's
 * NotReady flag is cleared. Visited flags stay set through Execute and are reset in Cleanup.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;

namespace TelleFen
{
    public sealed class IsolatedIslandFinderSystem : ReactiveSystem<GameEntity>, ICleanupSystem
    {
        readonly GameContext _context;
        /// <summary>
        /// Updates live as cells gain Visited, so after the flood fills it holds only cells nobody
        /// reached.
        /// </summary>
        readonly IGroup<GameEntity> notVisitedCellsGroup;
        readonly IGroup<GameEntity> hookCellsGroup;
        readonly IGroup<GameEntity> visitedCells;
        /// <summary>
        /// Tiles flagged NotReady and not destroyed; the entities attached to them are used as
        /// extra flood-fill seeds.
        /// </summary>
        readonly IGroup<GameEntity> notReadyGroup;

        public IsolatedIslandFinderSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            notVisitedCellsGroup = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Active).NoneOf(GameMatcher.Empty, GameMatcher.Ceil, GameMatcher.Visited));
            hookCellsGroup = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Hook, GameMatcher.Active).NoneOf(GameMatcher.Empty));
            notReadyGroup = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.NotReady).NoneOf(GameMatcher.Destroyed));
            // Used only by Cleanup to reset the flags set during the search.
            visitedCells = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Visited, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.FindIsolatedIsland.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                // With several requests collected, the last one's tile id and position are the
                // ones used, and all of them are consumed and destroyed.
                string sourceTileId = string.Empty;
                Vector3 sourcePos = Vector3.zero;
                foreach (GameEntity en in entities)
                {
                    sourceTileId = en.findIsolatedIsland.sourceTileId;
                    sourcePos = en.findIsolatedIsland.sourcePosition;
                    en.isConsumed = true;
                    en.isDestroyed = true;
                }

                //procura as peças que estão grudadas no topo que possam seguram as demais
                List<GameEntity> matchesList = new List<GameEntity>();

                foreach (GameEntity hookCell in hookCellsGroup)
                {
                    if (!hookCell.isVisited)
                    {
                        if (isCellValid(hookCell, null, false))
                        {
                            // A hook cell below the top rows with no valid neighbour is neither
                            // filled from nor marked Visited, so it can still end up in the
                            // isolated island.
                            if (hookCell.boardPosition.value.y > 1) //Se a célula estiver na primeira linha é porque é uma hook mesmo, não precisa olhar os vizinhos.
                            {
                                bool hasValidNeighbour = false;
                                // Uses the cached Neighbours list when present, otherwise asks the
                                // active board for cells within radius 1.
                                foreach (GameEntity neighbour in (hookCell.hasNeighbours ? hookCell.neighbours.list : _context.level.activeBoardEntity.board.instance.GetCellNeighbours(hookCell, 1, true)))
                                {
                                    if (neighbour != null && isCellValid(neighbour, null, false))
                                    {
                                        hasValidNeighbour = true;
                                        break;
                                    }
                                }
                                if (hasValidNeighbour)
                                {
                                    findMatchFrom(hookCell, null, ref matchesList);
                                }
                            }
                            else
                            {
                                findMatchFrom(hookCell, null, ref matchesList); //É uma hook, procura os matchs que estão ligados ela
                            }
                        }
                        else
                        {
                            hookCell.isVisited = true; //O outrora hook foi destruido então isso agora tem que ser marcado como visitado para caso esteja entre outros para balancear a busca.
                        }
                    }
                }

                //Verifica se tiles atachadas em tiles not ready estão sendo seguradas
                List<GameEntity> matchesList2 = new List<GameEntity>();
                foreach (GameEntity notReadyTile in notReadyGroup)
                {
                    if (notReadyTile.hasAttached && notReadyTile.attached.entity != null && !notReadyTile.attached.entity.isVisited)
                    {
                        // A valid attached cell extends the held area from there, so tiles hanging
                        // on a not-ready tile are not counted as isolated.
                        if (isCellValid(notReadyTile.attached.entity, null, false))
                        {
                            findMatchFrom(notReadyTile.attached.entity, null, ref matchesList2);
                        }
                        else
                        {
                            notReadyTile.attached.entity.isVisited = true; //Célula destruida foi anexada a uma tile not ready. Se não fazer isso aqui pode bugar tudo.
                        }
                    }
                }

                // Read after both flood fills, so only cells that no seed reached remain.
                if (notVisitedCellsGroup != null && notVisitedCellsGroup.count > 0)
                {
                    List<GameEntity> notVisitedCells = new List<GameEntity>();
                    foreach (GameEntity cell in notVisitedCellsGroup)
                    {
                        // Only cells holding a tile that has not Matched are candidates; cells
                        // with no tile or with a Matched tile are skipped.
                        if (cell.hasAttached && cell.attached.entity != null && !cell.attached.entity.hasMatched)
                        {
                            notVisitedCells.Add(cell);
                        }
                    }
                    //Find closest to replace the top of the isolated island
                    if (notVisitedCells.Count > 0 && _context.shooterEntity != null)
                    {
                        List<GameEntity> orderedNonVisitedCells = OrderNonVisitedCellsByShooter(notVisitedCells, _context.shooterEntity);
                        _context.CreateIsolatedIsland(orderedNonVisitedCells, sourceTileId, sourcePos);
                    }
                }
                else //Nenhum fale o isola sozinho, tem que destravar o board.
                {
                    _context.currentLevelBoardEntity.isNotReady = false;
                }
            }
        }

        /// <summary>
        /// Runs after the frame's Execute step and clears Visited so the next search starts fresh;
        /// GetEntities takes a snapshot because clearing Visited removes each cell from
        /// visitedCells while the loop runs.
        /// </summary>
        public void Cleanup()
        {
            if (visitedCells != null && visitedCells.count > 0)
            {
                foreach (GameEntity cell in visitedCells.GetEntities())
                {
                    cell.isVisited = false;
                }
            }
        }

        /// <summary>
        /// Depth-first recursion: each cell is marked Visited before its neighbours are checked, so
        /// cycles end; recursion depth grows with the size of the connected area, and the list is
        /// created if the caller passed null.
        /// </summary>
        private List<GameEntity> findMatchFrom(GameEntity cell, GameEntity source, ref List<GameEntity> cells)
        {
            if(cells == null)
            {
                cells = new List<GameEntity>();
            }
            cells.Add(cell);
            cell.isVisited = true;

            List<GameEntity> neighbours = cell.hasNeighbours ? cell.neighbours.list : _context.level.activeBoardEntity.board.instance.GetCellNeighbours(cell, 1, true);

            if (neighbours != null && neighbours.Count > 0)
            {
                foreach (GameEntity neighbour in neighbours)
                {
                    if (neighbour != null && !neighbour.isVisited && isCellValid(neighbour, cell, false))
                    {
                        findMatchFrom(neighbour, cell, ref cells);
                    }
                }
            }
            return cells;
        }

        /// <summary>
        /// Valid means a non-empty cell with a tile that is not Damaged. An unmatched tile counts
        /// unless it is both NotReady and WaitingForDelayedMatch. A Matched tile counts only if it
        /// survives its damage: health 3 with damage 1 stays valid, while health 1 with damage 1
        /// does not.
        /// </summary>
        private bool isCellValid(GameEntity neighbor, GameEntity source, bool canMatchBySource)
        {
            GameEntity neighborTile = neighbor != null && neighbor.hasAttached ? neighbor.attached.entity : null;
            return neighbor != null && !neighbor.isEmpty && neighborTile != null &&
                    !neighborTile.isDamaged && //N foi dano
                    (!neighborTile.hasMatched && (!neighborTile.isNotReady || !neighborTile.isWaitingForDelayedMatch) || //N deu match ou tá rolando o delay (vai balancear depois)
                    (neighborTile.hasMatched && neighborTile.hasHealth && neighborTile.health.value > neighborTile.matched.damage)); //O dano do match não vai matar a tile, aí ela pode precisar ser balanceada
        }

        /// <summary>
        /// Ordering is delegated to the board service, using the distance from each cell to the
        /// given entity, here the shooter.
        /// </summary>
        public List<GameEntity> OrderNonVisitedCellsByShooter(List<GameEntity> matchesList, GameEntity source)
        {
            return _context.boardService.instance.OrderEntitiesByDistance(matchesList, source);
        }
    }
}
