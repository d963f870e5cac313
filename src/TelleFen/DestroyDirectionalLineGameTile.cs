/*
 * Adds to the base landed-removed handling by deactivating the entity's animator instance once the
 * base work is done.
 */
using UnityEngine;

namespace TelleFen
{
    public class DestroyDirectionalLineGameTile : GameTile
    {
        public override void OnLandedRemoved(GameEntity entity)
        {
            base.OnLandedRemoved(entity);
            if (_entity.hasAnimator && _entity.animator.instance != null)
            {
                _entity.animator.instance.Activate(false);
            }
        }
    }
}
