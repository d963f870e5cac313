/*
 * Starts the place-initialization phase: when a phase with the place-init key is activated, it
 * turns off meta game input. It then creates a meta game entity flagged PlaceInitialize.
 * PlaceInitializationFinishPhaseLogicSystem finishes the phase once that flag is removed. This
 * system does not finish the phase itself.
 */
using Entitas;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public sealed class PlaceInitializationPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;
        public PlaceInitializationPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyPlaceInit);

        }

        protected override void Execute(List<GameStateEntity> entities)
        {

            GameStateEntity entity = entities[0];
            // Input is disabled before the command entity exists, so the player cannot act while
            // the place initializes. This system never turns input back on.
            MetaGameManager.instance.CurrentMetaGameGameMode.EnableInput(false);
            createPlaceInitializeCommand();
        }
        private void createPlaceInitializeCommand()
        {
            MetaGameEntity entity = _metaGameContext.CreateEntity();
            // Setting the flag adds PlaceInitialize. Its later removal is the trigger for
            // PlaceInitializationFinishPhaseLogicSystem.
            entity.isPlaceInitialize = true;
        }
    }
}
