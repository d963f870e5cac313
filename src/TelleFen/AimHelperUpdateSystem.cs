/*
 * Moves and shows the aim helper each time an aiming aim entity gets its sections. The last
 * visible section's segment names the cell the shot would hit. The active board picks a snap
 * direction from that cell and the segment's end, and the neighbouring cell in that direction
 * becomes the helper's position, target cell and board position. Without a cell hit, the helper's
 * target is cleared and the helper is hidden. Visibility here always also depends on the
 * helperEnable config flag.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using DG.Tweening;
using Priravex.Common;

namespace TelleFen
{
    [DontGenerate]
    public sealed class AimHelperUpdateSystem : ReactiveSystem<GameEntity>
    {

        #region private fields

        private readonly GameContext _gameContext;

        #endregion


        #region constructor

        public AimHelperUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        #endregion
        

        #region ReactiveSystem methods

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // An Entitas collector also counts a Replace of AimSections as Added, so refreshed
            // section lists trigger this system too.
            return context.CreateCollector(GameMatcher.AimSections.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isAiming && entity.isAim;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Get the active board entity
            GameEntity activeBoard = _gameContext.level.activeBoardEntity;

            foreach (GameEntity entity in entities)
            {
                // Get the last Visible subtarget position
                GameEntity aimSection = GetLastVisibleAimSection(entity.aimSections.sections);

                // Nothing happens unless a visible section with a segment exists and the active
                // board has a board instance.
                if (aimSection != null && aimSection.hasSegment && activeBoard != null && activeBoard.hasBoard && activeBoard.board.instance != null)
                {

                    // Get target board cell
                    GameEntity _targetCell = aimSection.segment.target;

                    // Get helper entity
                    GameEntity _helperEntity = _gameContext.aimHelperEntity;
                    
                    // Check if there is some cell to collide with
                    if (_targetCell != null && _targetCell.isCell)
                    {
                        // Calculate the snap position of the helper
                        Vector3 _fromPosition = _targetCell.position.value;
                        // The snap direction is computed from the hit cell's position, the
                        // segment's end point and the cell's board coordinates. The neighbour
                        // lookup below uses it.
                        Vector2 _direction = activeBoard.board.instance.CalculateSnapDirection(_fromPosition, aimSection.segment.finalPosition, _targetCell.boardPosition.value);

                        // Get the neighbour entity
                        GameEntity _boardPositionEntity = activeBoard.board.instance.GetNeighbourEntity(_targetCell.boardPosition.value, _direction);

                        // Update the helper position
                        if (_boardPositionEntity != null)
                        {
                            // The helper is moved and shown only when a neighbour exists in that
                            // direction. With no neighbour, it is hidden and keeps its old target.
                            SetHelperVisible(_helperEntity, true);
                            _helperEntity.ReplacePosition(_boardPositionEntity.position.value);

                            // Update the helper target cell
                            if (_helperEntity.hasTargetCell)
                            {
                                // Comparing first avoids replacing TargetCell with the same
                                // entity, since a Replace still notifies anything reacting to that
                                // component.
                                if (_helperEntity.targetCell.value != _boardPositionEntity)
                                {
                                    _helperEntity.ReplaceTargetCell(_boardPositionEntity);
                                }
                            }
                            else
                            {
                                _helperEntity.AddTargetCell(_boardPositionEntity);
                            }

                            _helperEntity.ReplaceBoardPosition(_boardPositionEntity.boardPosition.value);
                        }
                        else
                        {
                            SetHelperVisible(_helperEntity, false);
                        }
                    }
                    else if (this.OnlyShowWhenCollideCell())
                    {
                        // Remove target
                        _helperEntity.ReplaceTargetCell(null);
                        
                        // Hide the helper as there is no target to collide with
                        SetHelperVisible(_helperEntity, false);                        
                    }
                    else
                    {
                        SetHelperVisible(_helperEntity, true);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the whole list and keeps the last visible entry, so a later visible section wins
        /// over earlier ones. An empty or fully hidden list gives null.
        /// </summary>
        private GameEntity GetLastVisibleAimSection(List<GameEntity> sections)
        {
            GameEntity retValue = null;
            foreach (GameEntity item in sections)
            {
                if (item.isVisible)
                {
                    retValue = item;
                }
            }
            return retValue;
        }

        private bool OnlyShowWhenCollideCell()
        {
            return true;
        }

        private void SetHelperVisible(GameEntity helper, bool isVisible)
        {
            if (helper != null)
            {
                // For example, asking for true while helperEnable is false leaves the helper
                // hidden. A null helper is ignored.
                helper.isVisible = isVisible && Contexts.sharedInstance.gameState.gameConfig.data.helperEnable;
            }
        }

        #endregion
    }
}
