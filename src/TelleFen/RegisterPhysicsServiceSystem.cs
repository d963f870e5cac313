using Entitas;
using UnityEngine;

namespace TelleFen
{
	/// Registers an PhysicsService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterPhysicsServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IPhysicsService _physicService;

		public RegisterPhysicsServiceSystem(Contexts contexts, IPhysicsService service)
		{
			_context = contexts.game;
			_physicService = service;
		}

		public void Initialize()
		{
			// Replace rather than Add, so running initialization again overwrites the registered
			// service instead of throwing on a duplicate component.
			_context.ReplacePhysicService(_physicService);
		}
	}
}
