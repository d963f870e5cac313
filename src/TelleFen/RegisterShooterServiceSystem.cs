/*
 * At initialization, stores the injected shooter service as the game context's ShooterService,
 * which other systems reach through shooterService.instance. Using Replace rather than Add lets
 * the component be set even if it is already present.
 */
using UnityEngine;
using Entitas;
using UnityEngine.Assertions;
using TelleFen;

namespace TelleFen
{
    public class RegisterShooterServiceSystem : IInitializeSystem
    {
        #region private fields
        private readonly GameContext _context;
        private readonly IShooterService _service;
        #endregion


        #region constructor
        public RegisterShooterServiceSystem(Contexts contexts, IShooterService service)
        {
            _context = contexts.game;
            _service = service;
        }
        #endregion


        #region IInitializeSystem methods
        public void Initialize()
        {
            _context.ReplaceShooterService(_service);
        }
        #endregion
    }
}
