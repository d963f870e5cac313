/*
 * Reacts to a ContinueLose component being added by asking the current gameplay mode, held by the
 * GameManagerImpl singleton, to show its continue-level screen.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class ContinueLoseSystem : ReactiveSystem<GameEntity>
    {
        public ContinueLoseSystem( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.ContinueLose.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isDestroyed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            // Entitas calls Execute only with a nonempty filtered batch, so index 0 exists; any
            // further entities in the same batch cause no extra call.
            var item = entities[0];

            ContinueActions();

            item.isDestroyed = false;
        }

        #region PRIVATE
        private void ContinueActions()
        {
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.ShowContinueLevel();
        }
        #endregion
    }
}
