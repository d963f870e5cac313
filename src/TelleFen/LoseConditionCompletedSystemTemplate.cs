/*
 * Logs each entity that gains a Completed flag while holding a LoseCondition component; it changes
 * no state.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class LoseConditionCompletedSystemTemplate : ReactiveSystem<GameEntity>
    {
        public LoseConditionCompletedSystemTemplate( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.Completed.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            // The Completed trigger is also raised for entities without a LoseCondition, such as
            // win conditions, and those are ignored here.
            return entity.hasLoseCondition;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                Debug.Log( "[" + GetType().Name + "] Lose Condition completed: " + item );
            }
        }
    }
}
