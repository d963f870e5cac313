using Entitas;

namespace TelleFen
{
	/// Registers an BoardService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterBoardServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IBoardService _service;

		public RegisterBoardServiceSystem(Contexts contexts, IBoardService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			_context.ReplaceBoardService(_service);
		}
	}
}
