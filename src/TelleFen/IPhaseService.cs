/*
 * Phase contract: reads PhaseData by id, creates phase entities, and starts phases in a game-state
 * context, finishes them by turn id or entity, and restarts them.
 */
using Entitas;

namespace TelleFen
{
    public interface IPhaseService
    {
        PhaseData GetPhaseData(string id);
        GameStateEntity CreatePhaseEntity(string phaseId);
        void StartPhase(GameStateContext context, string phaseId);
        void FinishCurrentPhase(string turnId);
        void FinishPhase(GameStateEntity phaseEntity);
        void RestartPhase(GameStateEntity phaseEntity);
    }
}
