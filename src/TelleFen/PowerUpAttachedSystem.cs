/*
 * When a power-up tile becomes attached, it triggers a match on itself and then spends one of that
 * power-up from the player's stock. A tile match command is created with the tile as both of its
 * entity arguments at its current position. The power-up is then found by tile id. One unit is
 * removed from the current player and the use is tracked, unless the power-up is in the current
 * level's list, which makes it free to use.
 */
using UnityEngine;
using System.Collections.Generic;
using Entitas;
using Priravex.Common;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class PowerUpAttachedSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public PowerUpAttachedSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Attached.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			// Only power-up tiles react; other attached tiles are ignored.
			return entity.isPowerUpTile;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
                string tileId = entity != null && entity.hasTile ? entity.tile.id : string.Empty;
                Vector3 position = (entity != null && entity.hasPosition) ? entity.position.value : Vector3.zero;
                _context.CreateTileMatchCommand(entity, entity, tileId, position, 1, 0.1f, true, false);

                ConsumePlayerPowerUp(entity.tile.id);
            }
        }

        /// <summary>
        /// Does nothing when no power-up data has this tile id.
        /// </summary>
        private void ConsumePlayerPowerUp(string tileId) {
            PowerUpData powerUpData = PowerUpManager.instance.GetPowerUpDataByTile(tileId);
            if (powerUpData != null) {
                string powerUpId = powerUpData.id;
                if (!isInfiniteUsePowerUp(powerUpId)) {
                    PlayerManager.instance.RemovePowerUpToCurrentPlayer(powerUpId, 1, true);
                    AnalyticsManager.instance.TrackPowerUpUsed(powerUpId);
                }
            }
        }

        /// <summary>
        /// True when the id appears in the current level's power-up list; the search stops at the
        /// first match.
        /// </summary>
        private bool isInfiniteUsePowerUp(string powerUpId) {
            bool result = false;

            List<string> powerUps = LevelManager.instance.GetCurrentLevelPowerUps();
            foreach (string id in powerUps) {
                if (id.Equals(powerUpId)) {
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
