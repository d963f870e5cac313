using Entitas;
using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
    /// <summary>
    /// Reacts to the place initialize command: gives it the id of the place of the player's current
    /// level as a PlaceInitialization. With no place the flag is cleared, so the phase still finishes.
    /// </summary>
    public sealed class PlaceInitializeSystem : ReactiveSystem<MetaGameEntity>
    {
        public PlaceInitializeSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.PlaceInitialize.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return entity.isPlaceInitialize && !entity.hasPlaceInitialization;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            var entity = entities[0];
            PlaceData placeData = Singleton<PlaceManagerImpl>.instance.GetCurrentPlaceData();
            if (placeData != null)
            {
                entity.AddPlaceInitialization(placeData.id);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] There is no place for the current level");
                entity.isPlaceInitialize = false;
            }
        }
    }
}
