/*
 * At initialization, stores the injected matches finder service on the game context, replacing any
 * existing one. Systems such as MatchesFinderSystem then reach it through
 * matchesFinderService.instance, so this system must initialize before they execute.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public class RegisterMatchesFinderServiceSystem : IInitializeSystem
	{
		readonly GameContext _context;
		readonly IMatchesFinderService _matchesFinderService;

		public RegisterMatchesFinderServiceSystem(Contexts contexts, IMatchesFinderService service)
		{
			_context = contexts.game;
			_matchesFinderService = service;
		}

		public void Initialize()
		{
			_context.ReplaceMatchesFinderService(_matchesFinderService);
		}
	}
}
