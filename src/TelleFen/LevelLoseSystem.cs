/*
 * Handles a LevelLose component being added: records the game result as a loss, tells the current
 * gameplay mode to lose, stores the failed attempt with its score and stars on the current player,
 * then creates a level-finish command. Only the first collected entity is read, and the steps run
 * once per batch.
 */
using Entitas;
using System.Collections.Generic;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class LevelLoseSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;
        #endregion

        #region Constructor
        public LevelLoseSystem( Contexts contexts ) : base( contexts.game )
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LevelLose.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isDestroyed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            var item = entities[0];
            loseActions();
            item.isDestroyed = false;
        }
        #endregion


        #region PRIVATE
        private void loseActions()
        {
            // The result is replaced before the mode is told, so anything reading the game result
            // during Lose already sees false.
            _gameStateContext.ReplaceGameResult( false );
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.Lose();

            // Stars come from the score manager and are cast to int before being stored with the
            // level id and score.
            Singleton<PlayerManagerImpl>.instance.AddLevelFailedToCurrentPlayer( _gameContext.level.levelId,
                                                                      Singleton<ScoreManagerImpl>.instance.CurrentScore,
                                                                      (int)Singleton<ScoreManagerImpl>.instance.CurrentStars,
                                                                      true, true );
            // The finish command comes last, after the result and the player's record are written.
            _gameContext.CreateLevelFinishCommand();
        }
        #endregion
    }
}
