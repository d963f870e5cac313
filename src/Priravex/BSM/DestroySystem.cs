/*
 * Destroys entities in the metaGame and gameState contexts once they are flagged destroyed,
 * collecting both contexts in one multi-context reactive system.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class DestroySystem : MultiReactiveSystem<IEntity, Contexts>
    {
        public DestroySystem(Contexts contexts) : base(contexts)
        {
        }

        protected override ICollector[] GetTrigger(Contexts contexts)
        {
            return new ICollector[]
            {
                contexts.metaGame.CreateCollector(MetaGameMatcher.Destroyed.Added()),
                contexts.gameState.CreateCollector(GameStateMatcher.Destroyed.Added())
            };
        }

        protected override bool Filter(IEntity entity)
        {
            return true;
        }

        protected override void Execute(List<IEntity> entities)
        {
            foreach (var field in entities)
            {
                // Every component is stripped from the entity before Destroy releases it to its
                // context.
                field.RemoveAllComponents();
                field.Destroy();
            }
        }
    }
}
