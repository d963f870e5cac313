/*
 * Starts the show-level-tutorial phase when an unfinished KeyShowLevelTutorial phase entity is
 * activated. It looks up the tutorial for the game context's current level. If one exists, the
 * gameplay mode shows it, and if auto-hide is on with a positive time, the phase entity gets a
 * LifeTime so ShowLevelTutorialFinishedPhaseLogicSystem can close it. With no level or no
 * tutorial, the phase finishes immediately.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowLevelTutorialPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly GameContext _gameContext;
        
        public ShowLevelTutorialPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished &&
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowLevelTutorial);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            if (_gameContext.level != null)
            {
                var levelId = _gameContext.level.levelId;

                var levelTutorial = LevelTutorialManagerImpl.instance.GetLevelTutorial(levelId);

                if (levelTutorial != null)
                {
                    // Example: autoHide true with autoHideTime 3 sets a LifeTime of 3. autoHide
                    // true with 0, or autoHide false, sets none, and the phase waits for
                    // FinishShowTutorialPhase instead.
                    if (levelTutorial.autoHide &&
                        levelTutorial.autoHideTime > 0f)
                    {
                        // ReplaceLifeTime adds the component or overwrites one already present, so
                        // an existing LifeTime causes no error.
                        e.ReplaceLifeTime(levelTutorial.autoHideTime);
                    }
                    
                    GameManagerImpl.instance.CurrentGameplayGameMode.ShowTutorial(levelTutorial);
                }
                else
                {
                    _gameStateContext.CreatePhaseFinishCommand(e);
                }
            }
            else
            {
                _gameStateContext.CreatePhaseFinishCommand(e);
            }
        }
    }
}
