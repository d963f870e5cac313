/*
 * Collects entities that gain a Completed flag while holding a WinCondition component; it takes no
 * action on them and changes no state.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class WinConditionCompletedSystemTemplate : ReactiveSystem<GameEntity>
    {
        public WinConditionCompletedSystemTemplate( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.Completed.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            // Lose conditions share the Completed trigger and are excluded by this check.
            return entity.hasWinCondition;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
            }
        }
    }
}
