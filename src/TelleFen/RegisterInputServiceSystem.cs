using Entitas;

namespace TelleFen
{
	/// Registers an InputService implementation from outside, so that the Standard Features
	/// can use it. The component is not unique, so the one holder entity is reused.
	public class RegisterInputServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IInputService _service;

		public RegisterInputServiceSystem(Contexts contexts, IInputService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			var entity = _context.GetGroup(GameMatcher.InputService).GetSingleEntity() ?? _context.CreateEntity();
			entity.ReplaceInputService(_service);
		}
	}
}
