/*
 * When an entity loses Visible and has an AimHelper, sets all power-up aim helpers active or
 * hidden. Only the first collected entity is used. Helpers are shown only if it is visible again
 * by now and its range is -1 or above 1. Example: range 1 hides them; range -1 or 3 shows them
 * while it is visible.
 */
using UnityEngine;
using Entitas;

namespace TelleFen
{
    public sealed class ShowPowerUpAimHelperSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        private IGroup<GameEntity> _powerUpHelpers;

        public ShowPowerUpAimHelperSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
            _powerUpHelpers = _context.GetGroup(GameMatcher.PowerUpAimHelper);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(
                GameMatcher.Visible.Removed()
            );
		}

		protected override bool Filter(GameEntity entity)
		{
			return entity.hasAimHelper;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
		{
			GameEntity entity = entities[0];

            if (_powerUpHelpers != null && _powerUpHelpers.count > 0) {
                foreach (GameEntity helper in _powerUpHelpers) {
                    helper.view.instance.Active = entity.isVisible && (entity.aimHelper.range == -1 || entity.aimHelper.range > 1);
                }
            }
        }
    }
}
