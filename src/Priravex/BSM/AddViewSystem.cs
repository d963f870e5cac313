/*
 * Gives a metagame entity a view once it has an asset name. When an asset component is added to an
 * entity that has no view yet, the view service from the game context loads the named asset and
 * the returned controller is stored as the entity's view. Adding that view then triggers
 * ViewLinkingSystem, which ViewFeature runs after this system.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM.Editor;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class AddViewSystem : ReactiveSystem<MetaGameEntity>
    {
        /// <summary>
        /// Only used to reach the view service; the entities themselves come from the metaGame
        /// context.
        /// </summary>
        private readonly GameContext _context;

        public AddViewSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _context = contexts.game;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Asset.Added()); // when an asset component added
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Entities that already hold a view are skipped, so the asset is loaded at most once
            // while that view stays.
            return !entity.hasView;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var field in entities)
            {
                // Obtengo el path del Asset GameObject
                string path = field.asset.name;
                // A null or empty name loads nothing and leaves the entity without a view until an
                // asset is added again.
                if (!string.IsNullOrEmpty(path))
                {
                    var viewController = _context.viewService.instance.LoadAsset(Contexts.sharedInstance, field, path);
                    if (viewController != null)
                    {
                        field.AddView(viewController);
                    }
                    else
                    {
                        Debug.LogWarning("Null view Controller -- " + field);
                    }
                }
            }
        }
    }
}
