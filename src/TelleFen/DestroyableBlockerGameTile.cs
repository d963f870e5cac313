/*
 * Destroys a blocker tile when its landed state is removed. The tile marks itself falling, queues
 * a destroy command for each of its layers that is still live, and then queues one for the tile
 * itself.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class DestroyableBlockerGameTile : UnityViewController, ILandedRemovedListener
    {
        protected bool isDestroying;
        
        public override void InitializeView(Contexts contexts, IEntity entity)
        {
            base.InitializeView(contexts, entity);
            _entity = (GameEntity) entity;
            _entity.AddLandedRemovedListener(this);
        }
        
        public void OnLandedRemoved(GameEntity entity)
        {
            // isDestroying makes the commands go out only once, even if the event fires again.
            // Unlike the base GameTile, blocker layers are destroyed here as well.
            if (!isDestroying)
            {
                isDestroying = true;
                
                _entity.isFalling = true;
                
                if (entity.hasTileLayerList && entity.tileLayerList.tileLayers != null &&
                    entity.tileLayerList.tileLayers.Count > 0)
                {
                    foreach (var layer in entity.tileLayerList.tileLayers)
                    {
                        if (!layer.isDestroyed && !layer.isLayerDestroyed)
                        {
                            Contexts.sharedInstance.game.CreateLayerDestroyCommand(layer);
                        }
                    }
                }

                _contexts.game.CreateTileDestroyCommand(_entity);
            }
        }
    }
}
