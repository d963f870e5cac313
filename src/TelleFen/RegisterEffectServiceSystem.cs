using Entitas;

namespace TelleFen
{
	/// Registers an EffectService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterEffectServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IEffectService _service;

		public RegisterEffectServiceSystem(Contexts contexts, IEffectService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			_context.ReplaceEffectService(_service);
		}
	}
}
