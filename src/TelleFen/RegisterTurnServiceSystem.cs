/*
 * On initialization, stores the given ITurnService as the gameState context's unique TurnService,
 * which TurnStartSystem later reads through turnService.instance.
 */
using Entitas;

namespace TelleFen
{
    public class RegisterTurnServiceSystem : IInitializeSystem
    {
        private readonly GameStateContext _context;
        private readonly ITurnService _service;

        public RegisterTurnServiceSystem(Contexts contexts, ITurnService service)
        {
            _context = contexts.gameState;
            _service = service;
        }

        public void Initialize()
        {
            _context.ReplaceTurnService(_service);
        }
    }
}
