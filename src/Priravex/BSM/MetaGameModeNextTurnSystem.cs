/*
 * Answers a next-turn command by choosing where the metagame game mode goes next. The switch is
 * never made here: a change-turn command is created for the chosen id, and
 * MetaGameModeChangeTurnSystem applies it. When there is nowhere to go, a stop command is created
 * instead. A looping turn is restarted by issuing a change-turn command with its own id. Otherwise
 * the next turn is the following entry in the game mode's turn list, or the turn's default next id
 * when the current turn is not in that list.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MetaGameModeNextTurnSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
	
        public MetaGameModeNextTurnSystem(Contexts contexts) : base(contexts.gameState)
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
            foreach (var e in entities)
            {
                GameStateEntity metaGameModeEntity = getMetaGameModeEntity();
                goToNextTurnOrFinish(metaGameModeEntity);
                
                // The command is consumed whether or not a next turn was found.
                e.isDestroyed = true;
            }
        }

        private GameStateEntity getMetaGameModeEntity()
        {
            return _context.metagameGameModeEntity;
        }

        private GameStateEntity getCurrentTurn()
        {
            return _context.turnEntity;
        }        

        private void goToNextTurnOrFinish(GameStateEntity metaGameModeEntity)
        {
            if (metaGameModeEntity != null && metaGameModeEntity.hasMetagameGameMode)
            {
                var currentTurn = getCurrentTurn();
                // The game mode can exist before any turn entity does; then there is no turn to advance.
                if (currentTurn == null)
                {
                    return;
                }
                // The loop flag on the turn entity is checked before the turn list, so a looping
                // turn never advances here.
                if (currentTurn.turn.loop)
                {
                    restartTurn(currentTurn);
                }
                else
                {
                    TurnData nextTurnData = GetNextTurnData(currentTurn, metaGameModeEntity);

                    if (nextTurnData != null)
                    {
                        Debug.Log("[" + GetType().Name + "] Going to next turn: " + nextTurnData.id);
                        // Only a command is created; the turn actually changes when
                        // MetaGameModeChangeTurnSystem processes it.
                        _context.CreateGameModeChangeTurnCommand(nextTurnData.id);
                    }
                    else
                    {
                        Debug.LogWarning("[" + GetType().Name + "]\u00A0There is no next turn to go to.");
                        // With no next turn, the game mode is stopped through a stop command.
                        _context.CreateGameModeStopCommand();
                    }
                }
            }
        }
        
        private void restartTurn(GameStateEntity turn)
        {
            Debug.Log("[" + GetType().Name + "]\u00A0Restarting turn: " + turn.turn.id);
            _context.CreateGameModeChangeTurnCommand(turn.turn.id);
        }

        /// <summary>
        /// Returns null when the game mode is missing, the turn data is unknown, the current turn
        /// is last in the list, or the turn is outside the list and has no default next id.
        /// </summary>
        private TurnData GetNextTurnData(GameStateEntity turnEntity, GameStateEntity gameStateEntity)
        {
            TurnData next = null;
            if (gameStateEntity != null && gameStateEntity.hasMetagameGameMode)
            {
                TurnData current = _context.turnService.instance.GetTurnData(turnEntity.turn.id);
                
                // If the current turn is set to loop, repeat turn
                if (current!=null && current.loop)
                {
                    next = current;
                }
                // If the current turn is NOT in the turns list, continue to the current default next turn id.
                else if(current!=null)
                {
                    List<string> turns = gameStateEntity.metagameGameMode.turns;
                    
                    // Contains is checked before IndexOf, so IndexOf never returns -1 below.
                    if (turns != null && turns.Count > 0 && turns.Contains(current.id))
                    {
                        int currentTurnIndex = turns.IndexOf(current.id);
                        
                        // If the GameMode has a next turn in the list, continue to it.
                        if (turns.Count > (currentTurnIndex + 1))
                        {
                            // Example: with turns [a, b, c] and current b, next is c; with current
                            // c the Count check fails and next stays null.
                            string nextTurnId = turns[currentTurnIndex+1];
                            // An id that resolves to no turn data leaves next null, which leads to
                            // a stop.
                            next = _context.turnService.instance.GetTurnData(nextTurnId);
                        }
                    }
                    else if (!string.IsNullOrEmpty(current.defaultNextTurnId))
                    {
                        TurnData nextTurn = _context.turnService.instance.GetTurnData(current.defaultNextTurnId);
                        next = nextTurn;
                    }
                    
                }
            }
            return next;
        }
        
    }
}
