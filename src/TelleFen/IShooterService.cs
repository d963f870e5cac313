/*
 * Shooter and aim contract. It reads shooter and aim data by id and creates shooter entities with
 * a moves count. It issues tile and inventory commands as returned entities, builds aim entities,
 * sections and helpers, and refreshes spawn probability.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public interface IShooterService
    {
        ShooterData GetShooterData(string id);
        AimData GetAimData(string id);
        /// <summary>
        /// GetNewGameShooterEntity and CreateShooter both take a moves count; only CreateShooter
        /// also receives the view and shooter controllers.
        /// </summary>
        GameEntity GetNewGameShooterEntity(ShooterConfig config, Vector3 position, int moves);
        GameEntity GetNewGameAimEntity(string id);
        ShooterConfig GetCurrentLevelShooterConfig();
        void ChangeTileProbability(string selectedTileId);
        GameEntity CreateShooter(ShooterConfig shooterConfig, Vector3 position, int moves, IViewController viewController, IShooterController shooterController);
        GameEntity CreateShoot(Vector3 position, GameEntity entity);
        GameEntity CreateChangeShooterTile(GameEntity tile);
        GameEntity AddShooterTile(GameEntity tile);
        GameEntity RemoveShooterTile(GameEntity tile);
        GameEntity CreateShooterFillInventoryCommand(bool isChangingColors = false);
        GameEntity CreateShooterCheckInventoryCommand();
        // Aim
        GameEntity CreateAim(string aimId);
        /// <summary>
        /// Describes one aim section by start and end position, scale, TileColor and visibility.
        /// </summary>
        GameEntity CreateAimSection(GameEntity target, Vector3 initualPosition, Vector3 finalPosition, Vector3 scale, TileColor color, bool visible);
        GameEntity CreateAimHelper(Vector3 position, float radius, int range, GameEntity targetCell, Vector2 boardPosition);
        GameEntity CancelAim(bool show);
        GameEntity ShooterAim(Vector3 position, bool belowShooter);
        void RefreshSpawnProbability();
    }
}
