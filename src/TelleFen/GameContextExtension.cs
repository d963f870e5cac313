/*
 * Extension methods on GameContext that each create a fresh entity, attach one component or flag,
 * and hand the entity back to the caller. Most of them also set the command flag.
 * createMatchCountEntity does not, so its entity is a counter that starts at zero.
 */
using Gamelogic.Grids2;
using UnityEngine;

namespace TelleFen
{
    public static class GameContextExtension
    {
        /// <summary>
        /// No command flag is set, so this entity does not follow the one-off command pattern the
        /// other helpers use.
        /// </summary>
        public static GameEntity createMatchCountEntity(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddMatchCount(0);
            return entity;
        }

        /// <summary>
        /// This command carries no data; the check-match-effects flag plus the command flag is the
        /// whole message.
        /// </summary>
        public static GameEntity createCheckMatchEffectCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isCheckMatchEffects = true;
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// Each Create...Command helper below makes a one-off entity flagged as a command, so the
        /// command systems remove it once it is consumed.
        /// </summary>
        public static GameEntity CreateCellCreateCommand(this GameContext context, CellData cellData, CellConfigData cellConfigData, GridPoint2 boardPosition, GameEntity boardEntity)
        {
            GameEntity entity = context.CreateEntity();
            // Integer grid coordinates are copied into a float Vector2, so the board point (3, 5)
            // becomes (3f, 5f).
            entity.AddCellCreate(cellData, cellConfigData, new Vector2(boardPosition.X, boardPosition.Y), boardEntity);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLayerCreateCommand(this GameContext context, string layerConfigId, GameEntity tileEntity, GameEntity cellEntity)
        {
            GameEntity entity = context.CreateEntity();
            // The component takes tile, cell and then the config id, which is a different order
            // from this method's parameters.
            entity.AddLayerCreate(tileEntity, cellEntity, layerConfigId);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLayerActivateCommand(this GameContext context, GameEntity tileEntity)
        {
            GameEntity entity = context.CreateEntity();
            // The only payload is the tile entity the activation applies to.
            entity.AddLayerActivate(tileEntity);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLayerDestroyCommand(this GameContext context, GameEntity layerEntity)
        {
            GameEntity entity = context.CreateEntity();
            // The layer entity is passed straight into the destroy-layer component as the entity
            // to act on.
            entity.AddDestroyLayer(layerEntity);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLevelInitializeCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            // This and the flag-only helpers below carry no data beyond their own flag and the
            // command flag.
            entity.isLevelInitialize = true;
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLevelWinCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isLevelWin = true;
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateLevelFinishCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isLevelFinish = true;
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreatePartyTimeCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isPartyTime = true;
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateYouDidItCommand(this GameContext context)
        {
            GameEntity entity = context.CreateEntity();
            entity.isYouDidIt = true;
            entity.isCommand = true;
            return entity;
        }
    }
}
