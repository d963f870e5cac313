using Entitas;
using TelleFen;
using UnityEngine;

namespace TelleFen
{
	/// Registers an ViewService implementation from outside, so that the Standard Features
	/// can use it.
	public class RegisterViewServiceSystem : IInitializeSystem
	{
		private readonly GameContext _context;
		private readonly IViewService _viewService;

		public RegisterViewServiceSystem(Contexts contexts, IViewService service)
		{
			_context = contexts.game;
			_viewService = service;
		}

		public void Initialize()
		{
			// Replace rather than Add, so registering twice overwrites the earlier view service
			// instead of failing.
			_context.ReplaceViewService(_viewService);
		}
	}
}
