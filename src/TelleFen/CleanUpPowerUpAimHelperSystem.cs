/*
 * Hides every power-up aim-helper view when a PowerUpDisable request arrives or an entity loses
 * its AimHelper. Filter accepts every collected entity and Execute ignores the list, so any
 * trigger hides all helpers in the group.
 */
using UnityEngine;
using Entitas;

namespace TelleFen
{
    public sealed class CleanUpPowerUpAimHelperSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        private IGroup<GameEntity> _powerUpHelpers;

        public CleanUpPowerUpAimHelperSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
            // Group of all aim-helper entities; it updates itself as helpers are created or
            // removed.
            _powerUpHelpers = _context.GetGroup(GameMatcher.PowerUpAimHelper);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(
                GameMatcher.PowerUpDisable.Added(),
                GameMatcher.AimHelper.Removed()
            );
		}

		protected override bool Filter(GameEntity entity)
		{
			return true;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
		{
            if (_powerUpHelpers != null && _powerUpHelpers.count > 0) {
                foreach (GameEntity helper in _powerUpHelpers) {
                    helper.view.instance.Active = false;
                }
            }     
        }
    }
}
