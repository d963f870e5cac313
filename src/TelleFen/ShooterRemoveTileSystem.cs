/*
 * Processes remove-tile command entities. Each unconsumed command takes its tile out of the
 * shooter inventory if the tile is there, and the command is then marked consumed and destroyed.
 * Removing a power-up tile shows the remaining inventory balls again and re-sets the inventory
 * component. After the whole batch, one fill-inventory command is created through the shooter
 * service.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class ShooterRemoveTileSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;

        public ShooterRemoveTileSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterRemoveTile);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Skips commands already consumed, so a command collected twice is not applied twice.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var entity in entities)
                {
                    var shooterEntity = _gameContext.shooterEntity;
                    // Guards against a missing shooter or an empty inventory; the command is still
                    // consumed and destroyed in that case.
                    if (shooterEntity != null && shooterEntity.shooterInventory != null &&
                        shooterEntity.shooterInventory.inventory != null &&
                        shooterEntity.shooterInventory.inventory.Count > 0)
                    {
                        var removeTileEntity = entity.shooterRemoveTile.tileEntity;

                        // Removing a tile that is not in the inventory leaves the list unchanged.
                        if (shooterEntity.shooterInventory.inventory.Contains(removeTileEntity))
                        {
                            _gameContext.shooterEntity.shooterInventory.inventory.Remove(removeTileEntity);

                            if (removeTileEntity.isPowerUpTile)
                            {
                                // Show balls in inventory.
                                ShowInventoryBalls();
                            }
                        }
                    }

                    entity.isConsumed = true;
                    entity.isDestroyed = true;
                }

                // Issued once per batch, after all removals, rather than once per command.
                _gameContext.shooterService.instance.CreateShooterFillInventoryCommand();
            }
        }

        private void ShowInventoryBalls()
        {
            foreach (var entity in _gameContext.shooterEntity.shooterInventory.inventory)
            {
                entity.view.instance.Active = true;
            }

            // Replacing the component with the same list instance raises the Entitas replace event
            // for ShooterInventory, which editing the list in place does not.
            _gameContext.shooterEntity.ReplaceShooterInventory(_gameContext.shooterEntity.shooterInventory.inventory);
        }
    }
}
