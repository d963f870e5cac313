/*
 * Shows the direction of a directional line-destroy tile. At Start, if the entity has a tile, a
 * direction, an animator instance and an active attached entity, it activates the animator and
 * fires a trigger named by the current direction's id. If any of these is missing, nothing is
 * shown.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class DestroyDirectionalGameTile : UnityViewController
    {
        public override void InitializeView(Contexts contexts, IEntity entity)
        {
            base.InitializeView(contexts, entity);
            _entity = (GameEntity) entity;
        }

        private void Start()
        {
            setInitialDirection();
        }

        protected void setInitialDirection()
        {
            if (_entity != null && _entity.hasTile && _entity.isDestroyDirectionalLineTile &&
                _entity.hasTileDirectionalDirection && _entity.hasAnimator &&
                _entity.animator.instance != null && _entity.hasAttached && _entity.attached.entity != null &&
                _entity.attached.entity.isActive)
            {
                _entity.animator.instance.Activate(true);
                _entity.animator.instance.SetTrigger(_entity.tileDirectionalDirection.currentDirection.id);
            }
        }
    }
}
