/*
 * Handles a LevelWin component being added: records a win, tells the current gameplay mode to win,
 * clears the in-progress values saved at level start, adds the completed level with score and
 * stars to the current player and creates a level-finish command. Only the first collected entity
 * is used, and it is marked consumed afterward.
 */
using Entitas;
using System.Collections.Generic;
using Priravex.BSM;
using UnityEngine;

namespace TelleFen
{
    public sealed class LevelWinSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;
        #endregion

        #region Constructor
        public LevelWinSystem( Contexts contexts ) : base( contexts.game )
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LevelWin.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isDestroyed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            var item = entities[0];
            winActions();
            item.isConsumed = true;
        }
        #endregion

        #region PRIVATE
        private void winActions()
        {
            // The result is replaced before Win is called, so the game state already reports a win
            // during that call.
            _gameStateContext.ReplaceGameResult( true );
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.Win();

            // Resets the PlayerPrefs keys written when the level started: the in-progress marker
            // goes to 0 and the start time to an empty string.
            PlayerPrefs.SetInt( "LEVEL_IN_PROGRESS", 0 );
            PlayerPrefs.SetString( "START_LEVEL_TIME", string.Empty );
            Singleton<PlayerManagerImpl>.instance.AddLevelCompletedToCurrentPlayer( _gameContext.level.levelId,
                                                                         Singleton<ScoreManagerImpl>.instance.CurrentScore,
                                                                         (int)Singleton<ScoreManagerImpl>.instance.CurrentStars, true );
            _gameContext.CreateLevelFinishCommand();
        }
        #endregion
    }
}
