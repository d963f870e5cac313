/*
 * At initialization, stores the injected phase service as the game-state context's phase-service
 * component, where PhaseStartSystem reads it to create phase entities.
 */
using Entitas;

namespace TelleFen
{
    public class RegisterPhaseServiceSystem : IInitializeSystem
    {
        readonly GameStateContext _context;
        readonly IPhaseService _service;

        public RegisterPhaseServiceSystem(Contexts contexts, IPhaseService service)
        {
            _context = contexts.gameState;
            _service = service;
        }

        public void Initialize()
        {
            _context.ReplacePhaseService(_service);
        }
    }
}
