/*
 * Charges rechargeable power-ups as tiles are collected and activates one once it is full. For
 * each collected tile, each rechargeable power-up that is not selected either gains its charge
 * amount or, if already at capacity, is marked selected and gets a PowerUpActivate request for
 * ActivatePowerUpSystem. The charge comes from the power-up's own rule: only tiles whose id is in
 * its list add charge.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System;
using System.Collections.Generic;

namespace TelleFen
{
    [DontGenerate(true)]
    public sealed class CollectPowerUpSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        /// <summary>
        /// Group of entities with RechargablePowerUp, as created by CreateRechargablePowerUp.
        /// </summary>
        private IGroup<GameEntity> _rechargablePowerUp;

        public CollectPowerUpSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
            _rechargablePowerUp = _context.GetGroup(GameMatcher.AllOf(GameMatcher.RechargablePowerUp));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Collected.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			// Only collected entities that carry a Tile can add charge.
			return entity.hasTile;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
                if (_rechargablePowerUp != null && _rechargablePowerUp.count > 0) {
                    foreach (GameEntity powerUp in _rechargablePowerUp) {
                        // A selected power-up is skipped, so it sends no further activation
                        // requests while it stays selected.
                        if (!powerUp.isSelected) {
                            // Capacity is checked before adding, so activation happens on the
                            // collection after the one that fills it. Example: capacity 3, amount
                            // 1, matching tiles: three collections raise the charge 0, 1, 2, 3;
                            // the fourth collected tile triggers activation. Charge can exceed
                            // capacity: capacity 2.5 and amount 1 reach 3.
                            if (powerUp.chargeAmount.value < powerUp.powerUpCapacity.value) {
                                powerUp.chargeAmount.value += GetChargeAmount(entity.tile.id, powerUp.rechargableRule.tiles, powerUp.rechargableRule.chargeAmount);
                            }
                            else {
                                powerUp.isSelected = true;
                                GameEntity activatePowerUpEntity = _context.CreateEntity();
                                activatePowerUpEntity.AddPowerUpActivate(powerUp.powerUp.tileId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns amount when tileId is in tiles, otherwise 0, so non-matching tiles add nothing.
        /// </summary>
        private float GetChargeAmount(string tileId, List<string> tiles, float amount) {
            float charge = 0f;

            if (tiles.Contains(tileId)) {
                charge = amount;
            }

            return charge;
        }
    }
}
