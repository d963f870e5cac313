using Entitas;
using TelleFen;
using UnityEngine;

namespace TelleFen {
	/// Registers an TimeService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterTimeServiceSystem : IInitializeSystem {

		private readonly GameContext _context;
		private readonly ITimeService _service;

		public RegisterTimeServiceSystem(Contexts contexts, ITimeService service) {
			_context = contexts.game;
			_service = service;
		}

		public void Initialize() {
			// Replace rather than Add, so registering twice overwrites the earlier time service
			// instead of failing.
			_context.ReplaceTimeService(_service);
		}
	}
}
