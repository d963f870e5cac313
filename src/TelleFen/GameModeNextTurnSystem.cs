/*
 * Handles GameModeNextTurn commands by choosing what follows the current turn. A looping turn
 * restarts with its own id. Otherwise the next turn comes from the mode's ordered turn list or
 * from the turn's configured default next turn, and the move is made by queuing a ChangeTurn
 * command. When nothing follows, the system logs a warning and queues a Stop command. The gameplay
 * mode takes priority, and the metagame mode is used when no gameplay mode exists.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class GameModeNextTurnSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public GameModeNextTurnSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeNextTurn.Added());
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

                goToNextTurnOrFinish(gameModeEntity);

                //Once the action has been done, destroy current entity.
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// The gameplay mode is checked first. A metagame mode is only used when no gameplay mode
        /// exists, and with neither the result is null.
        /// </summary>
        private GameStateEntity getGameModeEntity()
        {
            GameStateEntity gameModeEntity = null;
            if(_context.hasGameplayGameMode)
            {
                gameModeEntity = _context.gameplayGameModeEntity;
            }
            else if (_context.hasMetagameGameMode)
            {
                gameModeEntity = _context.metagameGameModeEntity;
            }
            return gameModeEntity;
        }

        private GameStateEntity getCurrentTurn()
        {
            return _context.turnEntity;
        }

        private void goToNextTurnOrFinish(GameStateEntity gameModeEntity)
        {
            if (gameModeEntity != null)
            {
                if (gameModeEntity.hasGameplayGameMode || gameModeEntity.hasMetagameGameMode)
                {
                    //Get current turn to check.
                    GameStateEntity currentTurn = getCurrentTurn();
                    // With no current turn entity the command is consumed without queuing
                    // anything, and no Stop is issued.
                    if (currentTurn == null)
                    {
                        return;
                    }
                    // The loop flag on the live turn entity is checked before the configuration
                    // data. A restart goes through a ChangeTurn command with the same id, so the
                    // turn count still goes up by one.
                    if (currentTurn.turn.loop)
                    {
                        restartTurn(currentTurn);
                    }
                    else
                    {
                        //Configuration about next turn.
                        TurnData nextTurn = GetNextTurnData(currentTurn, gameModeEntity);
                        if (nextTurn != null)
                        {
                            // The change is only queued here and happens when
                            // GameModeChangeTurnSystem runs.
                            _context.CreateGameModeChangeTurnCommand(nextTurn.id);
                        }
                        else
                        {
                            //Finish game mode
                            Debug.LogWarning("[" + this.GetType().Name + "]\u00A0There is no next turn to go to.");
                            // Reached when the configuration has no follow-up: the last turn in
                            // the list, an unknown turn id, or a turn outside the list with no
                            // default next turn.
                            _context.CreateGameModeStopCommand();
                        }
                    }
                }
            }
        }

        private void restartTurn(GameStateEntity turn)
        {
            _context.CreateGameModeChangeTurnCommand(turn.turn.id);
        }

        /// <summary>
        /// Algorithm: if the configured turn loops, it returns that same turn. If the mode's list
        /// contains the turn, it returns the entry after it, or null at the end of the list. If the
        /// turn is not in the list, it uses defaultNextTurnId. For example, with turns [A, B, C]:
        /// from B, the index is 1 and 3 &gt; 2 holds, so C follows; from C, 3 &gt; 3 fails and the
        /// result is null.
        /// </summary>
        private TurnData GetNextTurnData(GameStateEntity turnEntity, GameStateEntity gameStateEntity)
        {
            TurnData nextTurnData = null;
            if (gameStateEntity != null)
            {
                if (gameStateEntity.hasGameplayGameMode || gameStateEntity.hasMetagameGameMode)
                {
                    //We lookup in configuration the data.
                    TurnData currentTurnData = _context.turnService.instance.GetTurnData(turnEntity.turn.id);
                    
                    // This data-level loop check is reached only when the entity's loop flag is
                    // false. It still returns the same turn, so the caller restarts it.
                    if (currentTurnData != null && currentTurnData.loop)
                    {
                        nextTurnData = currentTurnData; //Restart turn.
                    }
                    else if (currentTurnData != null)
                    {
                        // A game mode entity reaching this point has one of the two components, so
                        // the metagame list is read only when no gameplay component exists.
                        List<string> turns = gameStateEntity.hasGameplayGameMode?gameStateEntity.gameplayGameMode.turns:gameStateEntity.metagameGameMode.turns;
                        if (turns!=null && turns.Count > 0 && turns.Contains(currentTurnData.id))
                        {
                            //We check where we are in the turns list of the game mode.
                            int currentTurnIndex = turns.IndexOf(currentTurnData.id);

                            if (turns.Count > currentTurnIndex + 1)
                            {
                                //Go to next turn.
                                string nextTurnId = turns[currentTurnIndex + 1];
                                nextTurnData = _context.turnService.instance.GetTurnData(nextTurnId);
                            }
                        }
                        else
                        {
                            // An empty or null default means no next turn, so the caller stops the
                            // mode.
                            if (!string.IsNullOrEmpty(currentTurnData.defaultNextTurnId))
                            {
                                //If there is no turn list or current turn is not there, we get its default next turn associated.
                                TurnData computedNextTurn = _context.turnService.instance.GetTurnData(currentTurnData.defaultNextTurnId);
                                nextTurnData = computedNextTurn;
                            }
                        }
                    }
                }
            }

            return nextTurnData;
        }
    }
}
