/*
 * Keeps the shooter's aim entity and its section entities in step with each aim command. For every
 * ShooterAim component added, it moves the aim entity that is attached to the shooter. It then
 * sphere-casts a bouncing path from the shooter into the pre-made section entities, scaling,
 * placing and coloring each one. The path stops at the first active cell, or at a top-bound wall,
 * where the nearest empty cell is picked. If the aimed point lies outside the dead zone and is
 * steep enough from the horizontal, the aim and aim helper are shown. Otherwise aiming is
 * cancelled and the aiming start time in the stats is cleared. Each command entity is marked
 * consumed and destroyed after one pass.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// This System is used to update the aim position.
    /// </summary>
    [DontGenerate(true)]
    public sealed class ShooterAimSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The game Context.
        /// </summary>
        private readonly GameContext _gameContext;
        #endregion

        #region Constructor
        /// <summary>
        /// Binds the reactive collector to the game context and keeps that context for reaching the
        /// shooter, physics and board services.
        /// </summary>
        public ShooterAimSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }
        #endregion

        #region Collector and filter
        /// <summary>
        /// Collects an entity each time a ShooterAim component is added, so every aim command is
        /// handled once per system run.
        /// </summary>
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterAim.Added());
        }

        /// <summary>
        /// Skips commands another system has already marked consumed.
        /// </summary>
        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        #endregion

        #region Execute
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                // The path is recomputed before the position is validated, so section entities are
                // updated even for a point that is then rejected.
                MoveAim(entity.shooterAim.position, entity.shooterAim.belowShooter);

                // A valid point must be outside the dead zone and above the minimum aim angle; see
                // IsValidPosition.
                if (IsValidPosition(entity.shooterAim.position))
                {
                    showAim();
                }
                else
                {
                    // An invalid point ends aiming through the shooter service and blanks the
                    // recorded aim start time.
                    _gameContext.shooterService.instance.CancelAim(false);
                    Contexts.sharedInstance.gameState.stats.startAimingTime = string.Empty;
                }

                // Consumed and destroyed together, so the filter ignores this command and it does
                // not linger in the context.
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Moves the aim entity, then rebuilds its sections from the shooter toward the new aim
        /// position. When belowShooter is set, the point is mirrored through the shooter. For
        /// example, with the shooter at (0,0,0) and a touch at (1,-2,0), the aim goes to (-1,2,0),
        /// so dragging below the shooter aims upward the opposite way.
        /// </summary>
        private void MoveAim(Vector3 position, bool belowShooter)
        {
            GameEntity aimEntity = getAimEntity();
            if (aimEntity != null)
            {
                Vector3 shooterPosition = GetShooterPosition();
                Vector3 direction = belowShooter ? shooterPosition + (shooterPosition - position) : position;
                aimEntity.ReplacePosition(direction);

                int drawableSectionsNum = GetMaxDrawableSections();
                float shooterTileRadious = GetShooterTileRadius();
                List<GameEntity> aimSections = aimEntity.aimSections.sections;
                // With no section list, only the aim position changes and a warning is logged.
                if (aimSections != null && aimSections.Count > 0)
                {
                    Vector3 shooterPos = GetShooterPosition();
                    Vector3 direct = aimEntity.position.value - shooterPos;
                    List<GameEntity> segments = CreateSegments(aimSections, shooterPos, direct, shooterTileRadious, drawableSectionsNum);
                    // Replacing the component, even with the same list instance, is what lets
                    // ShooterCreatePathSystem react and rebuild the tile path.
                    aimEntity.ReplaceAimSections(segments);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] NULL Aim Sections.");
                }
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] NULL Aim entity.");
            }
        }

        /// <summary>
        /// Gets the shooter position.
        /// </summary>
        /// <returns>The shooter position.</returns>
        private Vector3 GetShooterPosition()
        {
            // Assumes the game context holds a shooter entity with a position; it throws
            // otherwise.
            Vector3 returnValue = Contexts.sharedInstance.game.shooterEntity.position.value;

            return returnValue;
        }

        /// <summary>
        /// Gets the shooter sphere cast radious.
        /// </summary>
        /// <returns>The shooter tile radious.</returns>
        private float GetShooterTileRadius()
        {
            // The configured detector radius is used both as the sphere-cast radius and as the
            // overlap radius for finding cells near a wall hit.
            float returnValue = Contexts.sharedInstance.gameState.gameConfig.data.shooterDetectorRadious;

            return returnValue;
        }

        /// <summary>
        /// Creates the segments.
        /// </summary>
        /// <param name="segments">Initial segments.</param>
        /// <param name="initPosition">Initial position.</param>
        /// <param name="direction">Segments direction.</param>
        /// <param name="shooterTileRadious">Radious for the SphereCast method.</param>
        /// <param name="drawableSectionsNum">Number of segments to draw.</param>
        /// <returns>The segments.</returns>
        private List<GameEntity> CreateSegments(List<GameEntity> segments, Vector3 initPosition, Vector3 direction, float shooterTileRadious, int drawableSectionsNum)
        {
            // Edits the given section entities in place and returns the same list. The loop runs
            // drawableSectionsNum + 1 times and indexes returnValues[a], so the list needs at
            // least that many entries; ShooterInitializeSystem.FillAimSections creates exactly
            // that many. Sections are Blue unless the context has both a shooter and a selected
            // entity, in which case the selected tile's color is used.
            List<GameEntity> returnValues = segments;
            bool impacted = false;
            TileColor color = TileColor.Blue;
            if (_gameContext.hasShooter && _gameContext.hasSelectedEntity)
                color = _gameContext.selectedEntity.e.tile.color;
            // Each pass casts from initPosition along direction. A plain wall hit moves the origin
            // to the hit point and reflects the direction for the next pass. A cell hit or
            // top-bound hit sets impacted, and every later pass hides its section.
            for (int a = 0; a <= drawableSectionsNum; a++)
            {
                if (!impacted)
                {
                    // The cast length is the configured aim ray distance, and only the Board and
                    // Cell layers are tested.
                    PhysicsRaycastHit hit = _gameContext.physicService.instance.SphereCast(initPosition, direction, Contexts.sharedInstance.gameState.gameConfig.data.aimRayDistance, shooterTileRadious, LayerMask.GetMask("Board", "Cell"));
                    if (hit != null)
                    {
                        GameEntity entity = (GameEntity)hit.view.Entity;
                        // The hit distance becomes the z scale, so a section that looks along the
                        // direction is stretched to reach the hit. For example, a hit 3 units from
                        // the origin gives scale (x, y, 3), with x and y kept from the section.
                        float distance = (hit.point - initPosition).magnitude;

                        Vector3 scale = new Vector3(returnValues[a].scale.value.x, returnValues[a].scale.value.y, distance);

                        // On a wall hit, any active cell within the radius of the contact point
                        // ends the path there rather than bouncing.
                        if (hit.view.Layer == LayerMask.NameToLayer("Board"))
                        {
                            List<IViewController> cells = _gameContext.physicService.instance.OverlapSphere(hit.point, shooterTileRadious, LayerMask.GetMask("Board", "Cell"));
                            foreach (IViewController hitCell in cells)
                            {
                                if (hitCell.Layer == LayerMask.NameToLayer("Cell"))
                                {
                                    GameEntity cellEntity = (GameEntity)hitCell.Entity;
                                    if (cellEntity != null && cellEntity.isActive)
                                    {
                                        // The stored end point is pulled back 0.01 along the
                                        // travel direction, so it sits just before the wall
                                        // contact.
                                        Vector3 offsetedPosition = direction.normalized * 0.01f;
                                        returnValues[a].ReplaceSegment(initPosition, hit.point - offsetedPosition, color, cellEntity);
                                        returnValues[a].ReplaceScale(scale);
                                        returnValues[a].ReplacePosition(initPosition);
                                        returnValues[a].ReplaceLookAt(initPosition + direction);
                                        returnValues[a].isVisible = true;
                                        impacted = true;
                                        break;
                                    }
                                }
                            }
                            // No active cell is near the wall hit, so the section is drawn to the
                            // wall and the path either bounces or snaps to a cell.
                            if (!impacted)
                            {
                                returnValues[a].ReplaceScale(scale);
                                returnValues[a].ReplacePosition(initPosition);
                                returnValues[a].ReplaceLookAt(initPosition + direction);
                                returnValues[a].isVisible = true;

                                if (!entity.isTopBound)
                                {
                                    returnValues[a].ReplaceSegment(initPosition, hit.point, color, entity);
                                    initPosition = hit.point;
                                    // Mirrors the direction about the surface normal. For example,
                                    // (1,1,0) hitting a wall with normal (-1,0,0) becomes
                                    // (-1,1,0).
                                    direction = Vector3.Reflect(direction, hit.normal);
                                }
                                else
                                {
                                    // A top-bound wall ends the path. Its target is the empty
                                    // active cell in the chosen row nearest the hit, with ties
                                    // broken by distance to this section's start. The target may
                                    // be null if no cell qualifies.
                                    List<GameEntity> closestsCells = getClosestCells(hit.point);
                                    GameEntity cellEntity = getClosestCell(closestsCells, initPosition);
                                    returnValues[a].ReplaceSegment(initPosition, hit.point, color, cellEntity);
                                    impacted = true;
                                }
                            }
                        }

                        else if (hit.view.Layer == LayerMask.NameToLayer("Cell"))
                        {
                            // A direct cell hit ends the path with that cell as the segment's
                            // target.
                            returnValues[a].ReplaceSegment(initPosition, hit.point, color, entity);
                            returnValues[a].ReplaceScale(scale);
                            returnValues[a].ReplacePosition(initPosition);
                            returnValues[a].ReplaceLookAt(initPosition + direction);
                            returnValues[a].isVisible = true;
                            impacted = true;
                        }

                        else
                        {
                            // Hits on any other layer hide this section but leave impacted false,
                            // so later passes keep casting from the same origin.
                            returnValues[a].isVisible = false;
                        }
                    }
                }
                else
                {
                    // Sections after the end of the path are hidden, so stale segments from a
                    // longer earlier path disappear.
                    returnValues[a].isVisible = false;
                }
            }
            return returnValues;
        }

        /// <summary>
        /// Gets the maximum number of sections to instance.
        /// </summary>
        /// <returns>The maximum of sections drawn.</returns>
        private int GetMaxDrawableSections()
        {
            int returnValue = Contexts.sharedInstance.gameState.gameConfig.data.shooterMaxAimCollisions;

            return returnValue;
        }

        /// <summary>
        /// Gets the closest cell/cells to the HitPoint.
        /// </summary>
        /// <returns>The closest cell/cells.</returns>
        /// <param name="hitPoint">Hit point.</param>
        private List<GameEntity> getClosestCells(Vector3 hitPoint)
        {
            List<GameEntity> returnValues = new List<GameEntity>();
            // The row index is the board's current visible row plus 2; false is passed through to
            // GetRowCells unchanged.
            List<GameEntity> availableCells = _gameContext.level.activeBoardEntity.board.instance.GetRowCells(_gameContext.level.activeBoardEntity.currentVisibleRow.value + 2, false);
            if (availableCells != null && availableCells.Count > 0)
            {
                // Starts at float.MaxValue so the first usable cell below the hit point always
                // becomes the best.
                float distanceToCell = float.MaxValue;
                foreach (GameEntity availableCell in availableCells)
                {
                    if (availableCell != null && availableCell.isEmpty && availableCell.hasPosition && availableCell.isActive)
                    {
                        float currentDistanceToCell = Vector3.Distance(availableCell.position.value, hitPoint);
                        if (currentDistanceToCell < distanceToCell)
                        {
                            if (hitPoint.y > availableCell.position.value.y)
                            {
                                distanceToCell = currentDistanceToCell;
                                returnValues.Clear();
                                returnValues.Add(availableCell);
                            }
                        }
                        else if (currentDistanceToCell == distanceToCell)
                        {
                            returnValues.Add(availableCell);
                        }
                    }
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Gets the closest cell between a list of cells.
        /// </summary>
        /// <returns>The closest cell.</returns>
        /// <param name="cells">The cells collection.</param>
        /// <param name="referencePoint">Reference point to test distance against it.</param>
        private GameEntity getClosestCell(List<GameEntity> cells, Vector3 referencePoint)
        {
            GameEntity cellEntity = null;
            float closestDistance = float.MaxValue;
            foreach (GameEntity cell in cells)
            {
                if (cell != null && cell.hasPosition && cell.isEmpty && cell.isActive)
                {
                    float distanceToCell = Vector3.Distance(cell.position.value, referencePoint);
                    if (distanceToCell < closestDistance)
                    {
                        closestDistance = distanceToCell;
                        cellEntity = cell;
                    }
                }
            }

            return cellEntity;
        }

        //Aim show methods
        /// <summary>
        /// Shows the aim.
        /// </summary>
        private void showAim()
        {
            //Aim segments
            GameEntity shooterAim = getAimEntity();
            if (shooterAim != null)
            {
                // ShooterCreatePathSystem only builds a tile path for aim entities with this flag
                // set.
                shooterAim.isAiming = true;
                List<GameEntity> segments = shooterAim.aimSections.sections;
                foreach (GameEntity segment in segments)
                {
                    // Only sections that already carry a segment are recolored; the color field is
                    // set directly, without Replace.
                    if (segment.hasSegment && _gameContext.hasShooter && _gameContext.hasSelectedEntity)
                    {
                        segment.segment.color = _gameContext.selectedEntity.e.tile.color;
                    }
                }
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] NULL Aim entity.");
            }

            //Aim helper
            GameEntity aimHelperEntity = getAimHelperEntity();
            if (aimHelperEntity != null)
            {
                // The helper is only made visible here; hiding it is left to other code.
                aimHelperEntity.isVisible = true;
            }
        }

        /// <summary>Gets the aim entity.</summary>
        /// <returns>The aim entity.</returns>
        private GameEntity getAimEntity()
        {
            // The aim entity is the one attached to the shooter, which ShooterInitializeSystem
            // links with AttachTo. It returns null when nothing is attached, and callers log a
            // warning in that case.
            GameEntity returnValue = _gameContext.shooterEntity.hasAttached ? _gameContext.shooterEntity.attached.entity : null;

            return returnValue;
        }

        /// <summary>Gets the aim helper entity.</summary>
        /// <returns>The aim helper entity.</returns>
        private GameEntity getAimHelperEntity()
        {
            GameEntity returnValue = _gameContext.aimHelperEntity;

            return returnValue;
        }
        #endregion

        #region Validator methods
        /// <summary>
        /// Determines whether this instance is valid position the specified position.
        /// </summary>
        /// <returns>The valid position.</returns>
        /// <param name="position">Position to check.</param>
        private bool IsValidPosition(Vector3 position)
        {
            bool returnValue = false;

            bool isInsideCancelZone = this.isInsideCancelZone(position);
            bool isValidAngle = this.isValidAngle(position);

            returnValue = !isInsideCancelZone && isValidAngle;

            return returnValue;
        }

        /// <summary>
        /// Determines whether this instance is inside cancel zone the specified position.
        /// </summary>
        /// <returns><c>true</c> if this instance is inside cancel zone the specified position; otherwise, <c>false</c>.</returns>
        /// <param name="position">Position to check.</param>
        private bool isInsideCancelZone(Vector3 position)
        {
            bool returnValue = false;

            // The dead zone is a sphere centered at the shooter plus the configured offset. For
            // example, with the shooter at (0,0,0), an offset of (0,-1,0) and a deadZone of 1.5, a
            // point at (0,-2,0) is 1 unit away and so cancels the aim. The boundary itself counts
            // as inside.
            Vector3 boardWhiteZoneWorldPosition = _gameContext.shooterEntity.position.value + Contexts.sharedInstance.gameState.gameConfig.data.deadZoneOffset;
            returnValue = Vector3.Distance(boardWhiteZoneWorldPosition, position) <= getCancelZoneDistance();

            return returnValue;
        }

        /// <summary>
        /// Gets the cancel zone distance.
        /// </summary>
        /// <returns>The cancel zone distance.</returns>
        private float getCancelZoneDistance()
        {
            float returnValue = Contexts.sharedInstance.gameState.gameConfig.data.deadZone;
            return returnValue;
        }

        /// <summary>
        /// Determines whether this instance is valid angle the specified position.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid angle the specified position; otherwise, <c>false</c>.</returns>
        /// <param name="position">Position.</param>
        private bool isValidAngle(Vector3 position)
        {
            bool returnValue;
            Vector3 shooterPosition = _gameContext.shooterEntity.position.value;
            // The reference axis points along x toward the side the aim is on, so the angle is
            // measured from the nearer horizontal. For example, with the shooter at (0,0,0) and
            // the point at (2,2,0), the axis is (1,0,0) and the angle is 45. A point straight
            // above gives 90, since Mathf.Sign(0) is 1.
            Vector3 xVector = new Vector3(Mathf.Sign(position.x - shooterPosition.x), 0f, 0f);
            Vector3 aimVector = position - shooterPosition;
            // The comparison is strict, so an angle exactly equal to minAimAngle is rejected.
            returnValue = Vector3.Angle(xVector, aimVector) > getMinAngle();
            return returnValue;
        }

        /// <summary>
        /// Gets the minimum angle from the shooter to aim.
        /// </summary>
        /// <returns>The minimum angle.</returns>
        private float getMinAngle()
        {
            // The minimum angle comes from the shooter component, not the game config.
            float returnValue = Contexts.sharedInstance.game.shooterEntity.shooter.minAimAngle;
            return returnValue;
        }
        #endregion
    }
}
