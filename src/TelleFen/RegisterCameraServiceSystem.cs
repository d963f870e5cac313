/*
 * Installs the service given to the constructor as the unique CameraService at initialization;
 * Replace works whether or not a service is already set.
 */
using Entitas;

namespace TelleFen
{
    public class RegisterCameraServiceSystem : IInitializeSystem
    {
        private readonly GameContext _context;
        private readonly ICameraService _service;

        public RegisterCameraServiceSystem(Contexts contexts, ICameraService service)
        {
            _context = contexts.game;
            _service = service;
        }

        public void Initialize()
        {
            _context.ReplaceCameraService(_service);
        }
    }
}
