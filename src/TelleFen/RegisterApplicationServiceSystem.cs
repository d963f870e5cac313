using Entitas;
using UnityEngine;

namespace TelleFen
{
	/// Registers an ApplicationService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterApplicationServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IApplicationService _service;

		public RegisterApplicationServiceSystem(Contexts contexts, IApplicationService service)
		{
			_context = contexts.game;
			_service = service;
		}

		public void Initialize()
		{
			// Replace rather than Add, so running initialization again overwrites the registered
			// service instead of throwing on a duplicate unique component.
			_context.ReplaceApplicationService(_service);
		}
	}
}
