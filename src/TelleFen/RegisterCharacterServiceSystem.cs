using Entitas;

namespace TelleFen
{
	/// Registers an CharacterService implementation from outside, so that the Standard Features
	/// can use it. The component is not unique, so the one holder entity is reused.
	public class RegisterCharacterServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly ICharacterService _service;

		public RegisterCharacterServiceSystem(Contexts contexts, ICharacterService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			var entity = _context.GetGroup(GameMatcher.CharacterService).GetSingleEntity() ?? _context.CreateEntity();
			entity.ReplaceCharacterService(_service);
		}
	}
}
