/*
 * Factory methods for turn entities and for the TurnStart, TurnActivate and TurnFinish command
 * entities handled by the turn systems. Unlike the tile commands, none of these set an isCommand
 * flag.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public static class TurnGameStateContextExtension
    {
        /// <summary>
        /// currentPhase starts empty, so the first activation begins at phase index 0.
        /// </summary>
        public static GameStateEntity CreateTurn(this GameStateContext context, string id, int count, bool loop, List<string> phases = null)
        {
            GameStateEntity turnEntity = context.CreateEntity();
            turnEntity.AddTurn(id, count, loop, phases, string.Empty);
            return turnEntity;
        }
        
        public static GameStateEntity CreateTurnStartCommand(this GameStateContext context, string turnId, int count)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddTurnStart(turnId, count);
            return entity;
        }
        
        public static GameStateEntity CreateTurnActivateCommand(this GameStateContext context, GameStateEntity turnEntity)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddTurnActivate(turnEntity);
            return entity;
        }
        
        /// <summary>
        /// Copies the turn's id and count at call time, so the command still names this occurrence
        /// after a later ReplaceTurn.
        /// </summary>
        public static GameStateEntity CreateTurnFinishCommand(this GameStateContext context, GameStateEntity turnEntity)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddTurnFinish(turnEntity.turn.id, turnEntity.turn.count);
            return entity;
        }
    }
}
