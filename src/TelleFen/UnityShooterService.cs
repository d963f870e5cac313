/*
 * Implements the shooter service by forwarding data lookups to ShooterManagerImpl and turning
 * shooter actions into entities in the game context. Most calls only create command entities, such
 * as shoot, change-tile, add or remove tile, fill or check inventory, and aim cancel, which
 * reactive systems process later, so callers see no immediate change to the shooter. It also
 * builds the shooter, aim and aim-helper entities and manages the shooter's spawn weights.
 * ChangeTileProbability lowers the chosen tile's weight and raises the others, and
 * RefreshSpawnProbability rebuilds the weights from the active board's normal tiles.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public class UnityShooterService : IShooterService
    {
        protected Contexts _contexts;
        protected GameContext _context;

        protected Priravex.Common.UI.HUDUIController _hud;

        public UnityShooterService(Contexts contexts)
        {
            _contexts = contexts;
            _context = contexts.game;
        }

        public ShooterData GetShooterData(string id)
        {
            return ShooterManagerImpl.instance.GetShooterData(id);
        }

        public AimData GetAimData(string id)
        {
            return ShooterManagerImpl.instance.GetAimData(id);
        }

        public GameEntity GetNewGameShooterEntity(ShooterConfig config, Vector3 position, int moves)
        {
            return ShooterManagerImpl.instance.GetNewGameShooterEntity(config, position, moves);
        }

        public GameEntity GetNewGameAimEntity(string id)
        {
            return ShooterManagerImpl.instance.GetNewGameAimEntity(id);
        }

        public ShooterConfig GetCurrentLevelShooterConfig()
        {
            return ShooterManagerImpl.instance.GetCurrentLevelShooterConfig();
        }

        /// <summary>
        /// The selected tile's weight halves on each call (1, 0.5, 0.25). Every other tile gains
        /// 0.25 while below 1 and is capped at 1, so 0.5 goes to 0.75 then to 1, and 0.9 becomes 1.
        /// A weight already above 1 is clamped to 1.
        /// </summary>
        public void ChangeTileProbability(string selectedTileId)
        {
            var shooterEntity = Contexts.sharedInstance.game.shooterEntity;
            if (shooterEntity != null && shooterEntity.hasShooter &&
                shooterEntity.shooter.tilesProbability != null && shooterEntity.shooter.tilesProbability.Count > 0)
            {
                foreach (var tileProbability in shooterEntity.shooter.tilesProbability)
                {
                    if (tileProbability != null)
                    {
                        if (tileProbability.tileId.Equals(selectedTileId))
                        {
                            tileProbability.tileWeight *= 0.5f;
                        }
                        else
                        {
                            if (tileProbability.tileWeight < 1f)
                            {
                                tileProbability.tileWeight += 0.25f;
                            }

                            if (tileProbability.tileWeight > 1f)
                            {
                                tileProbability.tileWeight = 1f;
                            }
                        }
                    }
                }
            }
        }

        public GameEntity CreateShooter(ShooterConfig shooterConfig, Vector3 position, int moves, IViewController viewController,
            IShooterController shooterController)
        {
            var entity = _context.CreateEntity();

            // Shooter data comes from the level config's shooterId, not from the passed
            // shooterConfig.
            ShooterData shooterData = GetShooterData(_context.levelEntity.levelConfig.shooterId);

            // Without a view controller only an asset path is added; a supplied controller is
            // attached directly as the view instead.
            if (viewController == null)
            {
                entity.AddAsset(shooterData.resourcePath);
            }
            else
            {
                entity.AddView(viewController);
            }

            // The minimum aim angle and sound config come from the shooter data, while aim id,
            // ball limits and rules come from shooterConfig.
            entity.AddShooter(shooterController, shooterConfig.aimId, shooterConfig.maxBalls, shooterConfig.minBalls, moves, shooterData.config.minAimAngle, 
                shooterData.soundConfig, null);
            entity.AddShooterSpawn(shooterConfig.rules);

            entity.AddPosition(position);

            // Adds SelectedEntity holding null, so hasSelectedEntity is already true on a new
            // shooter while its entity is still null.
            entity.AddSelectedEntity(null);

            // The inventory starts as an empty list that is filled through later commands.
            entity.AddShooterInventory(new List<GameEntity>());

            return entity;
        }

        public GameEntity CreateShoot(Vector3 position, GameEntity entity)
        {
            var shooterShoot = _context.CreateEntity();
            shooterShoot.AddShooterShoot(position, entity);
            return shooterShoot;
        }


        public GameEntity CreateChangeShooterTile(GameEntity tile)
        {
            var shooterShoot = _context.CreateEntity();
            shooterShoot.AddShooterChangeTile(tile);
            return shooterShoot;
        }

        public GameEntity AddShooterTile(GameEntity tile)
        {
            var addCommand = _context.CreateEntity();
            addCommand.AddShooterAddTile(_context.shooterEntity, tile);
            // AddShooterTile and RemoveShooterTile mark their entities isCommand; the shoot,
            // change-tile and fill commands created here do not.
            addCommand.isCommand = true;
            return addCommand;
        }

        public GameEntity RemoveShooterTile(GameEntity tile)
        {
            var removeCommand = _context.CreateEntity();
            removeCommand.AddShooterRemoveTile(tile);
            removeCommand.isCommand = true;
            return removeCommand;
        }

        public GameEntity CreateShooterFillInventoryCommand(bool isChangingColors = false)
        {
            var fillCommand = _context.CreateEntity();
            fillCommand.AddShooterFillInventory(isChangingColors);
            return fillCommand;
        }

        public GameEntity CreateShooterCheckInventoryCommand()
        {
            var checkCommand = _context.CreateEntity();
            checkCommand.isShooterCheckInventory = true;
            checkCommand.isCommand = true;
            return checkCommand;
        }

        public GameEntity CreateAim(string aimId)
        {
            var entity = _context.CreateEntity();

            // Reads aim data through the service stored on the context rather than calling this
            // instance directly.
            AimData aimData = _context.shooterService.instance.GetAimData(aimId);
            entity.AddAsset(aimData.resourcePath);

            entity.isAim = true;
            entity.AddPosition(Vector3.zero);
            entity.AddAimSections(new List<GameEntity>());

            return entity;
        }

        public GameEntity CreateAimSection(GameEntity target, Vector3 initualPosition, Vector3 finalPosition,
            Vector3 scale, TileColor color, bool visible)
        {
            var entity = _context.CreateEntity();
            // Each aim section uses the fixed Aims/AimSectionDefault asset, placed at the start
            // point and looking at the end point.
            entity.AddAsset("Aims/AimSectionDefault");
            entity.AddSegment(initualPosition, finalPosition, color, target);
            entity.isVisible = visible;
            entity.AddPosition(initualPosition);
            entity.AddLookAt(finalPosition);
            entity.AddScale(scale);
            return entity;
        }

        public GameEntity CreateAimHelper(Vector3 position, float radius, int range, GameEntity targetCell,
            Vector2 boardPosition)
        {
            GameEntity entity = null;

            // Only one aim helper exists. An existing one is updated in place with Replace calls;
            // otherwise SetAimHelper creates it and its components are added. Both paths leave it
            // hidden.
            if (_context.hasAimHelper)
            {
                _context.ReplaceAimHelper(radius, range);
                entity = _context.aimHelperEntity;
                entity.ReplacePosition(position);
                entity.ReplaceTargetCell(targetCell);
                entity.ReplaceBoardPosition(boardPosition);
                entity.isVisible = false;
            }
            else
            {
                entity = _context.SetAimHelper(radius, range);
                entity.AddAsset("Aims/AimHelperDefault");
                entity.AddPosition(position);
                entity.AddTargetCell(targetCell);
                entity.AddBoardPosition(boardPosition);
                entity.isVisible = false;
            }

            return entity;
        }

        public GameEntity CancelAim(bool show)
        {
            // The show argument is not stored; every call creates a new ShooterAimCancel entity.
            var entity = _context.CreateEntity();
            entity.isShooterAimCancel = true;
            return entity;
        }

        public GameEntity ShooterAim(Vector3 position, bool belowShooter)
        {
            var entity = _context.CreateEntity();
            entity.AddShooterAim(position, belowShooter);
            return entity;
        }

        public void RefreshSpawnProbability()
        {
            // Only Normal-type tiles available on the active board receive a spawn weight, each
            // reset to 1. A null or empty id list leaves the shooter with an empty probability
            // list.
            List<string> availableTilesIds = Contexts.sharedInstance.game.boardService.instance.GetBoardAvailableTilesIds(
                Contexts.sharedInstance.game.level.activeBoardEntity.board.boardId, true);
            List<SpawnTileProbability> customTiles = new List<SpawnTileProbability>();
            if (availableTilesIds != null && availableTilesIds.Count > 0)
            {
                foreach (string tileId in availableTilesIds)
                {
                    var tileData = DataManagerImpl.instance.GetTileData(tileId);
                    if (tileData != null && tileData.type == TileType.Normal)
                    {
                        var customTile = new SpawnTileProbability();
                        customTile.tileId = tileId;
                        customTile.tileWeight = 1f;
                        customTiles.Add(customTile);
                    }
                }
            }

            // Replaces the list outright, so weights adjusted by ChangeTileProbability are
            // discarded.
            _context.shooterEntity.shooter.tilesProbability = customTiles;
        }
    }
}
