using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Helpers that create the meta-game marker and request entities the phase systems react to.
    /// </summary>
    public static class MetaGameContextExtension
    {
        public static MetaGameEntity ChangePlaceFinished(this MetaGameContext context)
        {
            MetaGameEntity entity = context.CreateEntity();
            entity.isPlaceChangeFinish = true;
            return entity;
        }

        public static MetaGameEntity CreateAddStarsPhaseFinishCommand(this MetaGameContext context)
        {
            MetaGameEntity entity = context.CreateEntity();
            entity.isAddStarsPhaseFinish = true;
            return entity;
        }

        public static MetaGameEntity CreateChangeLevelPhaseFinishCommand(this MetaGameContext context)
        {
            MetaGameEntity entity = context.CreateEntity();
            entity.isChangeLevelPhaseFinish = true;
            return entity;
        }

        /// <summary>
        /// With no item given, the request carries none.
        /// </summary>
        public static MetaGameEntity CreatePlaceMoveItem(this MetaGameContext context, Vector3 position, MetaGameEntity item = null)
        {
            MetaGameEntity entity = context.CreateEntity();
            entity.AddPlaceMoveItem(position, item);
            return entity;
        }
    }
}
