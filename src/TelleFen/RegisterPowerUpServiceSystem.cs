/*
 * At initialisation, puts the given power-up service into the game context's PowerUpService
 * component, where ActivatePowerUpSystem reads it; Replace overwrites any service set before.
 */
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// PowerUp service register system.
    /// </summary>
    public class RegisterPowerUpServiceSystem : IInitializeSystem, ISystem
    {
        GameContext _context;
        IPowerUpService _service;

        public RegisterPowerUpServiceSystem(Contexts contexts, IPowerUpService service)
        {
            _context = contexts.game;
            _service = service;
        }

        public void Initialize()
        {
            _context.ReplacePowerUpService(_service);
        }
    }
}
