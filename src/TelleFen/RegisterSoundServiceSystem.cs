using Entitas;

namespace TelleFen
{
	/// Registers an SoundService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterSoundServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly ISoundService _service;

		public RegisterSoundServiceSystem(Contexts contexts, ISoundService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			_context.ReplaceSoundService(_service);
		}
	}
}
