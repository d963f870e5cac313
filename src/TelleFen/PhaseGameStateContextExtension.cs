/*
 * Extension methods on GameStateContext that create the phase entity and the start, activate and
 * finish command entities the phase systems react to. Each method makes a fresh entity in the
 * game-state context and adds exactly one component, so repeated calls produce separate commands.
 * The activate and finish commands hold the phase entity itself. The start command only names the
 * phase id.
 */
namespace TelleFen
{
    /// <summary>
    /// Helpers that create the phase entities and the commands the phase systems handle.
    /// </summary>
    public static class PhaseGameStateContextExtension
    {
        public static GameStateEntity CreatePhase(this GameStateContext context, string id, float startDelay, string turnId)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddPhase(id, startDelay, turnId);
            return entity;
        }

        public static GameStateEntity CreatePhaseStartCommand(this GameStateContext context, string phaseId)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddPhaseStart(phaseId);
            return entity;
        }

        public static GameStateEntity CreatePhaseActivateCommand(this GameStateContext context, GameStateEntity phaseEntity)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddPhaseActivate(phaseEntity);
            return entity;
        }

        public static GameStateEntity CreatePhaseFinishCommand(this GameStateContext context, GameStateEntity phaseEntity)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddPhaseFinish(phaseEntity);
            return entity;
        }
    }
}
