/*
 * Stores the given level service as the game context's level-service component during
 * initialization, replacing any earlier one; the level systems reach it through
 * levelService.instance, and Entitas runs initialization before any reactive Execute.
 */
using Entitas;

namespace TelleFen
{
    public class RegisterLevelServiceSystem : IInitializeSystem
    {
        #region Fields
        private readonly GameContext _context;
        private readonly ILevelService _service;
        #endregion

        #region Constructor
        public RegisterLevelServiceSystem( Contexts contexts, ILevelService service )
        {
            _context = contexts.game;
            _service = service;
        }
        #endregion

        #region IInitializeSystem
        public void Initialize()
        {
            _context.ReplaceLevelService( _service );
        }
        #endregion
    }
}
