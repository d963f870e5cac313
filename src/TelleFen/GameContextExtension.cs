namespace TelleFen
{
    public static class GameContextExtension
    {
        /// <summary>
        /// Starts the count at zero; each call creates a separate entity, so callers keep the one
        /// returned.
        /// </summary>
        public static GameEntity createMatchCountEntity(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddMatchCount(0);
            return entity;
        }

        /// <summary>
        /// Flagged as a command so that whatever processes commands picks up this match-effect
        /// check.
        /// </summary>
        public static GameEntity createCheckMatchEffectCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isCheckMatchEffects = true;
            entity.isCommand = true;
            return entity;
        }

    }
}
