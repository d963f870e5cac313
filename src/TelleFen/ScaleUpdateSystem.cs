/*
 * On every tick added to the game-state context, copies each entity's Scale value onto its view's
 * local scale. Entities with both Scale and View are grouped once, when the system is built.
 * Entities whose view instance is null are skipped.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ScaleUpdateSystem : ReactiveSystem<GameStateEntity>
    {
		private readonly GameContext _context;
		private IGroup<GameEntity> _scales;

		public ScaleUpdateSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;
			_scales = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Scale, GameMatcher.View));
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Tick.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return true;
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			if (entities != null && entities.Count > 0 && _scales != null && _scales.count > 0)
			{
				foreach (var e in _scales)
				{
					if (e.hasView && e.view.instance != null)
					{
						// The scale is written on every tick whether or not it changed.
						e.view.instance.Scale = e.scale.value;
					}
				}
			}
		}
    }
}
