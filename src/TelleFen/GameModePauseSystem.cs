/*
 * Handles GameModePause commands. Each one sets the Paused flag on the gameplay mode entity and
 * passes the same pause value to every Game entity holding a Physics component. The same command
 * resumes play when pause is false. Each command is flagged destroyed after it is applied.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class GameModePauseSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;
        readonly IGroup<GameEntity> _physics;

        public GameModePauseSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
            // An Entitas group stays up to date as entities gain or lose Physics, so entities
            // created after construction are included too.
            _physics = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Physics));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModePause.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (GameStateEntity entity in entities)
            {
                GameStateEntity gameModeEntity = getGameModeEntity();

                pauseGameMode(gameModeEntity, entity.gameModePause.pause);

                //Once the action has been done, destroy current entity.
                entity.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity()
        {
            return _context.gameplayGameModeEntity;
        }

        private void pauseGameMode(GameStateEntity gameModeEntity, bool pause)
        {
            // Only the gameplay mode gets the Paused flag, but physics is paused even when no mode
            // entity exists.
            if (gameModeEntity != null && gameModeEntity.hasGameplayGameMode)
            {
                gameModeEntity.isPaused = pause;
            }

            //Pause all physics of the game
            if (_physics != null && _physics.count > 0)
            {
                foreach (GameEntity physicsEntity in _physics)
                {
                    // Every physics entity gets the same value, so a false command resumes all of
                    // them, including ones that were never paused.
                    physicsEntity.physics.instance.Pause(pause);
                }
            }
        }
    }
}
