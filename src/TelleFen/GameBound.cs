using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A wall of the play area, placed in the gameplay scene on the "Board" layer: the aim bounces
    /// off the side ones and ends at the top one; the camera frames all four.
    /// </summary>
    public class GameBound : GameObjecEntity
    {
        public enum Side { Left, Right, Top, Bottom }

        public Side side;

        public override void AddComponents(GameEntity entity)
        {
            base.AddComponents(entity);
            InitializeView(Contexts.sharedInstance, entity);
            entity.AddPosition(transform.position);
            entity.isLeftBound = side == Side.Left;
            entity.isRightBound = side == Side.Right;
            entity.isTopBound = side == Side.Top;
            entity.isBottomBound = side == Side.Bottom;
        }
    }
}
