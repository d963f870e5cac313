namespace TelleFen
{
    /// <summary>
    /// Helpers for the match-wide values. The unique ones are replaced, so calling a helper again
    /// overwrites the value instead of adding a second holder.
    /// </summary>
    public static class GameStateContextExtension
    {
        public static GameStateEntity CreateGameConfig(this GameStateContext context, GameConfigData data)
        {
            context.ReplaceGameConfig(data);
            return context.gameConfigEntity;
        }

        public static GameStateEntity CreateMoves(this GameStateContext context, int count)
        {
            context.ReplaceMoves(count);
            return context.movesEntity;
        }

        public static GameStateEntity CreateMaxMoves(this GameStateContext context, int count)
        {
            context.ReplaceMaxMoves(count);
            return context.maxMovesEntity;
        }

        public static void ChangeInputState(this GameStateContext context, bool enabled)
        {
            context.ReplaceInputState(enabled);
        }

        public static void ChangeFindMatchSource(this GameStateContext context, GameEntity cellEntity)
        {
            context.ReplaceFindMatchSource(cellEntity);
        }

        /// <summary>
        /// Not unique: each call queues its own request to take count moves off.
        /// </summary>
        public static GameStateEntity RemoveMove(this GameStateContext context, int count)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddRemoveMove(count);
            return entity;
        }
    }
}
