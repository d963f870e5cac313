/*
 * Initialize-only system that puts the injected score service into the game context's unique
 * ScoreService component, replacing any existing one, so the score systems can reach it.
 */
using Entitas;

namespace TelleFen
{
    public class RegisterScoreServiceSystem : IInitializeSystem
    {
        private readonly GameContext _context;
        private readonly IScoreService _service;

        public RegisterScoreServiceSystem(Contexts contexts, IScoreService service)
        {
            _context = contexts.game;
            _service = service;
        }

        public void Initialize()
        {
            this._context.ReplaceScoreService(this._service);
        }
    }
}
