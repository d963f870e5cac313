using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A board cell's object in the grid; keeps its entity once looked up. Its collider is on while
    /// the cell holds a tile, and always on a ceiling cell, so a shot flies through empty cells
    /// until it touches a tile or the ceiling.
    /// </summary>
    public class GameCell : UnityViewController, IEmptyListener, IEmptyRemovedListener
    {
        public GameEntity entity;

        public override void InitializeView(Contexts contexts, IEntity entity)
        {
            base.InitializeView(contexts, entity);
            _entity.AddEmptyListener(this);
            _entity.AddEmptyRemovedListener(this);
            setCollidable(!_entity.isEmpty || _entity.isCeil);
        }

        public void OnEmpty(GameEntity entity)
        {
            setCollidable(entity.isCeil);
        }

        public void OnEmptyRemoved(GameEntity entity)
        {
            setCollidable(true);
        }

        void setCollidable(bool collidable)
        {
            var cellCollider = GetComponent<Collider>();
            if (cellCollider != null)
            {
                cellCollider.enabled = collidable;
            }
        }
    }
}
