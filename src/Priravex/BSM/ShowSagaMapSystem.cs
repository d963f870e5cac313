/*
 * Opens the saga recipes panel after a delay. It reacts when Delay is removed from a meta game
 * entity that has OpenSagaMap, such as the entities that OpenSagaPhaseLogicSystem creates. It
 * looks up the recipe data and shows the panel. It then consumes and destroys the request entity.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class ShowSagaMapSystem : ReactiveSystem<MetaGameEntity>
    {
        public ShowSagaMapSystem(Contexts contexts) : base(contexts.metaGame)
        {}

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Delay.Removed());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return entity.hasOpenSagaMap;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            // Only the first collected entity is handled. Other entities collected in the same
            // execution are neither shown nor destroyed here.
            var entity = entities[0];
            var recipeId = entity.openSagaMap.recipeId;
            if (!string.IsNullOrEmpty(recipeId))
            {
                var recipeData = DataManager.instance.GetRecipeData(recipeId);
                if (recipeData != null)
                {
                    MetaGameManager.instance.CurrentMetaGameGameMode.ShowSagaRecipesPanel(recipeData);
                    // The "mapShown" key is set to 1 only when the panel was actually shown.
                    PlayerPrefs.SetInt("mapShown", 1);
                    PlayerPrefs.SetInt("mapShown", 1);
                }
            }
            // The entity is consumed and destroyed even when the recipe id is empty or its data is
            // missing, so a failed request is discarded rather than retried.
            entity.isConsumed = true;
            entity.isDestroyed = true;
        }
    }
}
