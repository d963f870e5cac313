/*
 * Builds board pieces in the game context: a board factory makes the GameBoard object and board
 * entity, while cell and layer factories fill in the generic Factory base with data lookup from
 * DataManagerImpl, prefab loading from Resources and object setup. Each CreateGameEntity creates
 * the entity in Contexts.sharedInstance.game, adds its components and only then links its
 * UnityViewController through InitializeView, so the view starts from a filled entity.
 */
using System.Collections.Generic;
using Gamelogic.Grids2;
using Priravex.Common;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Creates the board object (a GameBoard with its view) and the board entity.
    /// </summary>
    public class BoardFactory : MonoBehaviour
    {
        public bool IsInitialized { get; protected set; }

        public virtual void Init(bool forceInit = false)
        {
            // The base Init only raises the flag; subclasses can override it.
            IsInitialized = true;
        }

        public GameBoard CreateGameObject(bool editorMode = false)
        {
            // Parenting with worldPositionStays false puts the new object in the factory's local
            // frame.
            var go = new GameObject("GameBoard");
            go.transform.SetParent(transform, false);
            go.layer = LayerMask.NameToLayer("Board");
            go.AddComponent<UnityViewController>();
            // The board hangs centred from the top of the screen, above the shooter.
            var board = go.AddComponent<GameBoard>();
            board.horizontalAlignment = HorizontalAlignment.Center;
            board.horizontalAnchorPivot = HorizontalAlignment.Center;
            return board;
        }

        public GameEntity CreateGameEntity(BoardData data, GameObject go = null)
        {
            // Reuses the GameBoard on the given object when it has one, otherwise builds a fresh
            // board object.
            GameBoard board = go != null ? go.GetComponent<GameBoard>() : null;
            if (board == null)
            {
                board = CreateGameObject();
            }
            SetupGameObject(board, data);
            var view = board.GetComponent<UnityViewController>();
            // A passed-in object may carry no view controller, so one is added before AddView
            // needs it.
            if (view == null)
            {
                view = board.gameObject.AddComponent<UnityViewController>();
            }
            var entity = Contexts.sharedInstance.game.CreateEntity();
            entity.AddView(view);
            // The board id lives both inside Board, which BoardSwitchSystem and
            // BoardPositionSystem read, and in its own BoardId component.
            entity.AddBoard(board, data.boardId, data.config);
            entity.AddBoardId(data.boardId);
            entity.AddPosition(Vector3.zero);
            view.InitializeView(Contexts.sharedInstance, entity);
            return entity;
        }

        public void SetupGameObject(GameBoard board, BoardData data)
        {
            // A null board or null data leaves the name unchanged.
            if (board != null && data != null)
            {
                board.name = "GameBoard_" + data.boardId;
            }
        }
    }

    /// <summary>
    /// Creates cell objects from the cell prefabs (with a view and a unit collider on the "Cell"
    /// layer) and the cell entities.
    /// </summary>
    public class CellFactory : Factory<GameCell, CellData>
    {
        /// <summary>
        /// Radius of the sphere collider added to cells that have none; 0.5 gives a sphere one unit
        /// across.
        /// </summary>
        public const float CELL_RADIUS = 0.5f;

        protected override CellData GetGameObjectData(string objectDataId)
        {
            return DataManagerImpl.instance.GetCellData(objectDataId);
        }

        protected override GameCell GetPrefab(CellData objectData)
        {
            // No data or an empty resource path gives a null prefab; Resources.Load also returns
            // null when nothing of that type is at the path.
            return objectData != null && !string.IsNullOrEmpty(objectData.resourcePath) ? Resources.Load<GameCell>(objectData.resourcePath) : null;
        }

        protected override GameCell InstantiateGameObject(GameCell prefab, CellData objectData)
        {
            // A null prefab passes through as null.
            return prefab != null ? GameObject.Instantiate<GameCell>(prefab) : null;
        }

        protected override void SetupGameObject(GameCell go, CellData data)
        {
            // View and collider are added only when the prefab lacks them, so components set on
            // the prefab are kept.
            if (go.GetComponent<UnityViewController>() == null)
            {
                go.gameObject.AddComponent<UnityViewController>();
            }
            if (go.GetComponent<Collider>() == null)
            {
                go.gameObject.AddComponent<SphereCollider>().radius = CELL_RADIUS;
            }
            go.gameObject.layer = LayerMask.NameToLayer("Cell");
        }

        public GameEntity CreateGameEntity(CellData cellData, CellConfigData cellConfig, Vector2 position, string boardId, GameObject viewGO = null)
        {
            // Without cell data no entity is made and the caller gets null.
            if (cellData == null)
            {
                return null;
            }
            // With a view object given, its GameCell is used and nothing is instantiated; if it
            // has no GameCell the entity is made without a view.
            GameCell cell = viewGO != null ? viewGO.GetComponent<GameCell>() : CreateGameObject(cellData);
            var entity = Contexts.sharedInstance.game.CreateEntity();
            entity.isCell = true;
            // A cell config, when present, overrides the cell data's empty flag.
            entity.isEmpty = cellConfig != null ? cellConfig.isEmpty : cellData.isEmpty;
            // Row 0 is the ceiling row. Example: position (3,0) is ceil and hook, (3,1) is hook
            // only, and (3,2) is hook only when its config lists a hook layer.
            entity.isCeil = position.y == 0;
            // The row under the ceiling holds the board up, and so does a cell with a hook layer.
            entity.isHook = position.y <= 1 || hasHookLayer(cellConfig);
            // Only the exact data id CellNonAttachable marks a cell as non-attachable.
            entity.isNonAttachable = cellData.id == "CellNonAttachable";
            entity.AddBoardPosition(position);
            entity.AddBoardId(boardId);
            entity.AddPosition(Vector3.zero);
            if (cell != null)
            {
                // The GameCell keeps a back reference to its entity.
                cell.entity = entity;
                var view = cell.GetComponent<UnityViewController>();
                entity.AddView(view);
                view.InitializeView(Contexts.sharedInstance, entity);
            }
            return entity;
        }

        static bool hasHookLayer(CellConfigData config)
        {
            // A null config or an empty layerConfigId means no layer set, so the cell has no hook
            // layer.
            var layers = config != null && !string.IsNullOrEmpty(config.layerConfigId) ? DataManagerImpl.instance.GetCellLayerConfigData(config.layerConfigId) : null;
            // True if any listed layer id resolves to Hook data; an id with no layer data gives
            // null, which never equals Hook.
            return layers != null && layers.layersIds.Exists(id => DataManagerImpl.instance.GetLayerData(id)?.type == LayerType.Hook);
        }
    }

    /// <summary>
    /// Creates layer objects from the layer prefabs and the layer entities, flagged by layer type
    /// (a hook holds the cell and a hidden layer covers it, the others sit on the tile).
    /// </summary>
    public class LayerFactory : Factory<GameLayer, LayerData>
    {
        protected override LayerData GetGameObjectData(string objectDataId)
        {
            return DataManagerImpl.instance.GetLayerData(objectDataId);
        }

        protected override GameLayer GetPrefab(LayerData objectData)
        {
            return objectData != null && !string.IsNullOrEmpty(objectData.resourcePath) ? Resources.Load<GameLayer>(objectData.resourcePath) : null;
        }

        protected override GameLayer InstantiateGameObject(GameLayer prefab, LayerData objectData)
        {
            return prefab != null ? GameObject.Instantiate<GameLayer>(prefab) : null;
        }

        protected override void SetupGameObject(GameLayer go, LayerData data)
        {
            if (go.GetComponent<UnityViewController>() == null)
            {
                go.gameObject.AddComponent<UnityViewController>();
            }
        }

        public GameEntity CreateGameEntity(LayerData layerData, Vector2 boardPosition, bool applyBoardPosition = true)
        {
            if (layerData == null)
            {
                return null;
            }
            var entity = Contexts.sharedInstance.game.CreateEntity();
            entity.AddLayer(layerData.id);
            // Each type flag is set from the data type, so at most one of these five is true.
            entity.isHiddenLayer = layerData.type == LayerType.Hidden;
            entity.isBlockerLayer = layerData.type == LayerType.Blocker;
            entity.isHookLayer = layerData.type == LayerType.Hook;
            entity.isMovesCountDownLayer = layerData.type == LayerType.MovesCountDown;
            entity.isGolemLayer = layerData.type == LayerType.Golem;
            // Hook and Hidden layers belong to the cell and every other type to the tile, so
            // isCellLayer and isTileLayer are always opposite.
            entity.isCellLayer = layerData.type == LayerType.Hook || layerData.type == LayerType.Hidden;
            entity.isTileLayer = !entity.isCellLayer;
            // Health is added only when positive; a countdown layer also copies it into Amount, so
            // health 5 gives Health 5 and Amount 5, while health 0 gives neither.
            if (layerData.health > 0)
            {
                entity.AddHealth(layerData.health);
                if (entity.isMovesCountDownLayer)
                {
                    entity.AddAmount(layerData.health);
                }
            }
            // With applyBoardPosition false the boardPosition argument is not used.
            if (applyBoardPosition)
            {
                entity.AddBoardPosition(boardPosition);
            }
            // The object is made after the components are in place; if CreateGameObject returns
            // null the entity stays without a view.
            GameLayer layer = CreateGameObject(layerData);
            if (layer != null)
            {
                var view = layer.GetComponent<UnityViewController>();
                entity.AddView(view);
                view.InitializeView(Contexts.sharedInstance, entity);
            }
            return entity;
        }
    }
}
