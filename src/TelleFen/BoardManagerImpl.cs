/*
 * Acts as the board layer's facade: it finds or adds the four factories that build boards, cells,
 * tiles and layers, and passes creation calls through to them, returning null when a factory is
 * absent. It also answers tile-catalogue queries from a lazily filled id-to-TileData cache,
 * falling back to DataManagerImpl for ids not in it. Random spawn selection runs in three steps:
 * GetTilesIds filters the catalogue, GetRandomTileId narrows and weights the result, and
 * GetTileColorConfiguration picks colours for multicolor tiles. Colour and win-condition queries
 * read two Entitas groups built in LoadControllers, so those queries find no entities until it has
 * run.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using System;
using System.Linq;
using Priravex.Common;
using Priravex.BSM;
using TelleFen.Editor;

namespace TelleFen {
    /// <summary>
    /// Exposed through Singleton, so the rest of the game reaches it as BoardManagerImpl.instance
    /// rather than by holding references.
    /// </summary>
    public class BoardManagerImpl : Manager {
        public static BoardManagerImpl instance { get { return Singleton<BoardManagerImpl>.instance; } }
        /// <summary>
        /// Public Unity fields, so a factory can be wired in the inspector; LoadControllers fills
        /// only the ones still null.
        /// </summary>
        public BoardFactory boardFactory;
        public CellFactory cellFactory;
        public TileFactory tileFactory;
        public LayerFactory layerFactory;

        /// <summary>
        /// Active win conditions, completed ones included; GetWinConditionRemaining scans it by id.
        /// </summary>
        protected IGroup<GameEntity> _winConditionsGroup;
        /// <summary>
        /// Lazily built id-to-TileData cache. It stays null until GetAllTiles runs, so GetTileData
        /// reads straight from DataManagerImpl before that.
        /// </summary>
        protected Dictionary<string, TileData> allTiles;

        /// <summary>
        /// Tiles that are both attached and board elements; the board colour and tile-id queries
        /// scan this group.
        /// </summary>
        protected IGroup<GameEntity> _tilesGroup;
        /// <summary>
        /// Set while GetRandomTileId runs its one refreshed retry, so that nested call cannot start
        /// another refresh.
        /// </summary>
        private bool _refreshingSpawnProbability;
        /// <summary>
        /// Resolves each factory in three steps: a value already assigned wins, otherwise one is
        /// searched in this object's hierarchy, and if none is found a new component is added to
        /// this GameObject.
        /// </summary>
        protected override void LoadControllers() {
            if(boardFactory == null) {
                boardFactory = GameObjectUtils.GetComponentInHierarchy<BoardFactory>(gameObject, true, false);
                if(boardFactory == null) {
                    boardFactory = gameObject.AddComponent<BoardFactory>();
                }
            }

            if(cellFactory == null) {
                cellFactory = GameObjectUtils.GetComponentInHierarchy<CellFactory>(gameObject, true, false);
                if(cellFactory == null) {
                    cellFactory = gameObject.AddComponent<CellFactory>();
                }
            }

            if(tileFactory == null) {
                tileFactory = GameObjectUtils.GetComponentInHierarchy<TileFactory>(gameObject, true, false);
                if(tileFactory == null) {
                    tileFactory = gameObject.AddComponent<TileFactory>();
                }
            }

            if(layerFactory == null) {
                layerFactory = GameObjectUtils.GetComponentInHierarchy<LayerFactory>(gameObject, true, false);
                if(layerFactory == null) {
                    layerFactory = gameObject.AddComponent<LayerFactory>();
                }
            }


            // Both groups are created here, not in a constructor, so any query that reads them
            // before this method runs sees null and returns an empty or -1 result.
            _tilesGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.Attached, GameMatcher.BoardElement));
            _winConditionsGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active));
        }

        protected override void InitControllers() {
            // Seeds Unity's global generator from the clock; the explicit cast keeps only the low
            // 32 bits of the file time in the default unchecked context. Every Random call below
            // draws from this seed.
            UnityEngine.Random.InitState((int) DateTime.Now.ToFileTimeUtc());
            // Each factory is null-checked again, so a missing one only logs an error and its
            // create methods below return null.
            if(boardFactory != null) {
                boardFactory.Init(true);
            } else {
                Debug.LogError("[" + GetType().Name + "] Unable to find BoardFactory");
            }

            if(cellFactory != null) {
                cellFactory.Init(true);
            } else {
                Debug.LogError("[" + GetType().Name + "] Unable to find CellFactory");
            }

            if(tileFactory != null) {
                tileFactory.Init(true);
            } else {
                Debug.LogError("[" + GetType().Name + "] Unable to find TileFactory");
            }

            if(layerFactory != null) {
                layerFactory.Init(true);
            } else {
                Debug.LogError("[" + GetType().Name + "] Unable to find LayerFactory");
            }
        }

        /// <summary>
        /// Cells are not cached here; every lookup goes to DataManagerImpl.
        /// </summary>
        public CellData GetCellData(string cellId) {
            return DataManagerImpl.instance.GetCellData(cellId);
        }

        /// <summary>
        /// Returns null for a null or empty id. Otherwise the cache wins when it holds the id, and
        /// DataManagerImpl answers every other case.
        /// </summary>
        public TileData GetTileData(string tileId) {
            TileData tileData = null;
            if(!string.IsNullOrEmpty(tileId)) {
                // Always use level tiles data
                if(allTiles != null && allTiles.ContainsKey(tileId)) {
                    tileData = allTiles[tileId];
                } else {
                    tileData = DataManagerImpl.instance.GetTileData(tileId);
                }
            }

            return tileData;
        }

        /// <summary>
        /// The first call fills the cache from DataManagerImpl; a later entry with the same id
        /// overwrites an earlier one. Every call returns a new list, so callers may change it
        /// without touching the cache.
        /// </summary>
        public List<TileData> GetAllTiles() {
            if(allTiles == null) {
                allTiles = new Dictionary<string, TileData>();
                List<TileData> tiles = DataManagerImpl.instance.GetTiles();
                foreach(var item in tiles) {
                    allTiles[item.id] = item;
                }
            }
            return allTiles.Values.ToList();
        }

        /// <summary>
        /// Linear scan that returns the first tile with both the given type and colour, in the
        /// cache's enumeration order, or null if no tile matches.
        /// </summary>
        public TileData GetTileData(TileType type, TileColor color) {
            TileData tileData = null;
            List<TileData> tiles = GetAllTiles();
            if(tiles != null && tiles.Count > 0) {
                foreach(TileData td in tiles) {
                    if(td != null && td.type == type && td.color == color) {
                        tileData = td;
                        break;
                    }
                }
            }

            return tileData;
        }

        /// <summary>
        /// The methods from here to GetNewGameLayerEntity pass straight through to the matching
        /// factory and return null when that factory is missing.
        /// </summary>
        public GameBoard GetNewGameBoard(bool editorMode = false) {
            return boardFactory != null ? boardFactory.CreateGameObject(editorMode) : null;
        }

        public GameEntity GetNewGameBoardEntity(BoardData data, GameObject go = null) {
            return boardFactory != null ? boardFactory.CreateGameEntity(data, go) : null;
        }

        /// <summary>
        /// Does nothing unless the factory, the board and the data are all present.
        /// </summary>
        public void SetUpGameBoard(GameBoard board, BoardData data) {
            if(boardFactory != null && board != null && data != null) {
                boardFactory.SetupGameObject(board, data);
            }
        }

        public GameCell GetNewGameCell(string cellId) {
            return cellFactory != null ? cellFactory.CreateGameObject(cellId) : null;
        }

        public GameCell GetNewGameCell(CellData cellData) {
            return cellFactory != null ? cellFactory.CreateGameObject(cellData) : null;
        }

        public GameEntity GetNewGameCellEntity(CellData cellData, CellConfigData cellConfig, Vector2 position, string boardId, GameObject viewGO = null) {
            return cellFactory != null ? cellFactory.CreateGameEntity(cellData, cellConfig, position, boardId, viewGO) : null;
        }

        public GameTile GetNewGameTile(string tileId) {
            return tileFactory != null ? tileFactory.CreateGameObject(tileId) : null;
        }

        /// <summary>
        /// Builds a tile for the level editor from EditorTileConfigManagerImpl data instead of the
        /// tile factory. It returns null when no editor data exists for the id, or when a prefab
        /// lacks a GameTile component.
        /// </summary>
        public GameTile GetNewEditorGameTile(string tileId) {
            GameTile gameTile = null;
            EditorTileData editorTileData = Singleton<EditorTileConfigManagerImpl>.instance.GetEditorTileData(tileId);
            if(editorTileData != null) {
                 GameObject obj = null;
                // Try to use prefab if defined
                if(editorTileData.prefab != null) {
                    obj = UnityEngine.Object.Instantiate(editorTileData.prefab);
                } else { // Create a game object with the default values
                    // The fallback object carries a SphereCollider, a GameTile and a
                    // SpriteRenderer, so the thumbnail step below always has a renderer to set.
                    obj = new GameObject(tileId, typeof(SphereCollider), typeof(GameTile), typeof(SpriteRenderer));
                }
                // Replace the thumbail
                if(editorTileData.thumbnail != null) {
                    // Only the first SpriteRenderer found in the hierarchy gets the thumbnail,
                    // whether the object came from a prefab or from the fallback.
                    SpriteRenderer renderer = GameObjectUtils.GetComponentInHierarchy<SpriteRenderer>(obj, true, false);
                    if(renderer != null) {
                        renderer.sprite = editorTileData.thumbnail;
                    }
                }

                gameTile = obj.GetComponent<GameTile>();
            }

            return gameTile;
        }

        public GameTile GetNewGameTile(TileData tileData) {
            return tileFactory != null ? tileFactory.CreateGameObject(tileData) : null;
        }

        public GameEntity GetNewGameTileEntity(TileData tileData, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = false) {
            return tileFactory != null ? tileFactory.CreateGameEntity(tileData, boardPosition, layerConfigId, multicolorData, applyPopulatingEffect, applyBoardPosition) : null;
        }

        public GameEntity GetNewGameTileEntity(string tileId, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData, bool applyBoardPosition = false) {
            return tileFactory != null ? tileFactory.CreateGameEntity(tileId, boardPosition, layerConfigId, multicolorData, applyBoardPosition) : null;
        }

        public GameLayer GetNewGameLayer(string layerId) {
            return layerFactory != null ? layerFactory.CreateGameObject(layerId) : null;
        }

        public GameEntity GetNewGameLayerEntity(LayerData layerData, Vector2 boardPosition, bool applyBoardPosition = true) {
            return layerFactory != null ? layerFactory.CreateGameEntity(layerData, boardPosition, applyBoardPosition) : null;
        }

        /// <summary>
        /// A tile's id is kept if it is listed in tileIds, or if both lists are given and the tile
        /// passes both tests. Type passes when tileTypes holds Any, holds the type, or the type is
        /// None; colour passes the same way with TileColor. Example: types [Normal], colours [Red]
        /// keeps Normal/Red, None/Red and Normal/None tiles. Returns null only when the catalogue
        /// is empty.
        /// </summary>
        public List<string> GetTilesIds(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds = null, bool excludeMulticolor = false) {
            List<string> tilesIds = null;
            List<TileData> tiles = GetAllTiles();
            if(tiles != null && tiles.Count > 0) {
                tilesIds = new List<string>();
                // Resolved once before the loop, so Any is checked once rather than once per tile.
                bool anyType = tileTypes != null && tileTypes.Contains(TileType.Any);
                bool anyColor = tileColors != null && tileColors.Contains(TileColor.Any);
                foreach(TileData td in tiles) {
                    if(!string.IsNullOrEmpty(td.id)) {
                        if((tileIds != null && tileIds.Contains(td.id)) || (tileTypes != null && (anyType || tileTypes.Contains(td.type) || td.type == TileType.None) && tileColors != null && (anyColor || tileColors.Contains(td.color) || td.color == TileColor.None))) {
                            // Multicolor tiles are dropped only when the colour list has Any and
                            // excludeMulticolor is true. A Multicolor tile picked up by name in
                            // tileIds is dropped in that case too.
                            if(!anyColor || excludeMulticolor == false || td.color != TileColor.Multicolor) {
                                tilesIds.Add(td.id);
                            }
                        }

                    }
                }
            }
            return tilesIds;
        }

        /// <summary>
        /// Runs the same filter as GetTilesIds, then turns the ids into a dictionary keyed by tile
        /// id.
        /// </summary>
        public Dictionary<string, TileData> GetTilesSet(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds) {
            Dictionary<string, TileData> tilesSet = null;
            List<string> tilesIds = GetTilesIds(tileTypes, tileColors, tileIds);
            tilesSet = GetTilesSet(tilesIds);
            return tilesSet;
        }

        /// <summary>
        /// Returns null for a null or empty id list. Ids that no lookup resolves are skipped, and a
        /// repeated id keeps a single entry.
        /// </summary>
        public Dictionary<string, TileData> GetTilesSet(List<string> tilesIds) {
            Dictionary<string, TileData> tilesSet = null;
            if(tilesIds != null && tilesIds.Count > 0) {
                tilesSet = new Dictionary<string, TileData>();
                foreach(string tileId in tilesIds) {
                    TileData tileData = GetTileData(tileId);
                    if(tileData != null) {
                        tilesSet[tileData.id] = tileData;
                    }
                }
            }
            return tilesSet;
        }

        public MatchConfigData GetMatchConfigData(string id) {
            return DataManagerImpl.instance.GetMatchConfigData(id);
        }

        public List<MatchRuleData> GetMatchRules(string configId) {
            return GetMatchRules(GetMatchConfigData(configId));
        }

        /// <summary>
        /// Always returns a list, empty when the config is null or has no rules. Rule ids that
        /// DataManagerImpl cannot resolve are left out, and the config's order is kept.
        /// </summary>
        public List<MatchRuleData> GetMatchRules(MatchConfigData configData) {
            List<MatchRuleData> matchRules = new List<MatchRuleData>();
            if(configData != null && configData.matchRules.Count > 0) {
                foreach(string matchRuleId in configData.matchRules) {
                    MatchRuleData data = DataManagerImpl.instance.GetMatchRuleData(matchRuleId);
                    if(data != null) {
                        matchRules.Add(data);
                    }
                }
            }
            return matchRules;
        }

        /// <summary>
        /// Builds the candidate set, then picks from it. The set starts as the filtered catalogue,
        /// is cut down to the ids that are also in availableTiles when that list is non-empty, and
        /// then loses every id in excludingTiles. The pick is weighted when spawn probabilities are
        /// given and uniform otherwise. Returns null when no candidate is left.
        /// </summary>
        public string GetRandomTileId(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds = null, List<string> availableTiles = null, List<string> excludingTiles = null, List<SpawnTileProbability> tilesProbability = null, bool excludeMulticolor = false) {
            string id = null;

            List<string> tiles = GetTilesIds(tileTypes, tileColors, tileIds, excludeMulticolor);

            List<string> availables = new List<string>();
            if(availableTiles != null && availableTiles.Count > 0 && tiles != null && tiles.Count > 0) {
                foreach(string tileId in availableTiles) {
                    if(tiles.Contains(tileId)) {
                        availables.Add(tileId);
                    }
                }
            } else {
                // With no availableTiles restriction the filtered list itself is used, so the
                // removals below change that list and not a copy.
                availables = tiles;
            }


            if(excludingTiles != null && excludingTiles.Count > 0 && availables != null && availables.Count > 0) {
                foreach(string tileId in excludingTiles) {
                    if(!string.IsNullOrEmpty(tileId) && availables.Contains(tileId)) {
                        availables.Remove(tileId);
                    }
                }
            }

            if(availables != null && availables.Count > 0) {

                if(tilesProbability != null && tilesProbability.Count > 0) {
                    int maxTries = 0;
                    // The retry cap scales with the number of weights, ten attempts per entry.
                    // Example: 3 entries give at most 30 attempts.
                    while(string.IsNullOrEmpty(id) && maxTries < tilesProbability.Count * 10) {
                        maxTries++;
                        // Sorts the caller's list in place, so the order of cumulative ranges is
                        // fixed by SpawnTileProbability's comparison and not by insertion order.
                        tilesProbability.Sort();
                        float tileWeightValues = 0;
                        for(int i = 0; i < tilesProbability.Count; i++) {
                            if(availables.Contains(tilesProbability[i].tileId)) {
                                // Only weights of tiles that are still candidates count toward the
                                // total; any other entries are ignored.
                                tileWeightValues += tilesProbability[i].tileWeight;
                            }

                        }

                        // A float draw over the summed weight, matched against running totals
                        // below. Example: candidates A weight 2 and B weight 3 give a total of 5.
                        // A draw of 3.4 passes A's range of 2 and lands in B's range of 5, so B is
                        // picked.
                        float extrated = UnityEngine.Random.Range(0, tileWeightValues);
                        float extRange = 0;
                        foreach(SpawnTileProbability spawnTileProbability in tilesProbability) {
                            if(spawnTileProbability != null && availables.Contains(spawnTileProbability.tileId)) {
                                extRange += spawnTileProbability.tileWeight;
                                if(extrated <= extRange && availables.Contains(spawnTileProbability.tileId)) {
                                    id = spawnTileProbability.tileId;
                                    // Reports each successful pick to the shooter service under
                                    // that tile id.
                                    Contexts.sharedInstance.game.shooterService.instance.ChangeTileProbability(spawnTileProbability.tileId);
                                    break;
                                }
                            }
                        }
                    }
                    // If every retry fails, the spawn weights are refreshed and the whole pick
                    // runs again with the shooter's tilesProbability and excludeMulticolor forced
                    // to false. This happens only once per pick, so a refreshed set that still
                    // matches nothing in availables returns null.
                    if(string.IsNullOrEmpty(id) && !_refreshingSpawnProbability) {
                        _refreshingSpawnProbability = true;
                        try {
                            Contexts.sharedInstance.game.shooterService.instance.RefreshSpawnProbability();
                            id = GetRandomTileId(tileTypes, tileColors, tileIds, availableTiles, excludingTiles, Contexts.sharedInstance.game.shooter.tilesProbability, false);
                        } finally {
                            _refreshingSpawnProbability = false;
                        }
                    }
                } else {
                    // Uniform pick: the int overload of Random.Range excludes its upper bound, so
                    // the index always falls inside the list.
                    int rand = UnityEngine.Random.Range(0, availables.Count);
                    id = availables[rand];
                }
            }

            return id;
        }

        /// <summary>
        /// Multicolor tiles are excluded whenever no multicolor config ids are passed. A null id
        /// from the pick gives a null TileData.
        /// </summary>
        public TileData GetRandomTileData(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds, List<string> availableTiles = null, List<string> excludingTiles = null, List<SpawnTileProbability> tilesProbability = null, List<string> multicolorConfigsData = null) {
            string id = GetRandomTileId(tileTypes, tileColors, tileIds, availableTiles, excludingTiles, tilesProbability, multicolorConfigsData == null || multicolorConfigsData.Count == 0);
            TileData tileData = GetTileData(id);
            return tileData;
        }

        /// <summary>
        /// Swaps the look of the tile attached to a cell while keeping the existing view object. It
        /// does nothing unless the id is set, the cell has an attached entity with a main view
        /// transform, and DataManagerImpl knows the new tile. A temporary tile is built at the old
        /// position and its visuals are moved into the old view; the entity's tile config is
        /// rewritten only when replaceEntity is set.
        /// </summary>
        public void SwitchTile(string newTileId, GameEntity cellEntity, bool replaceEntity, bool replaceControllers, bool showPoppulating = false, bool keepLayer = true) {
            if(!string.IsNullOrEmpty(newTileId) && cellEntity != null && cellEntity.hasAttached && cellEntity.attached.entity != null) {
                GameTile newGameTile = null;
                GameTile gameView = (GameTile) cellEntity.attached.entity.view.instance;
                Transform viewTransform = gameView != null ? gameView.mainView : null;
                TileData tileData = DataManagerImpl.instance.GetTileData(newTileId);
                if(tileData != null && viewTransform != null) {
                    // The new tile is used only as a source of visuals and effect controllers; the
                    // physics parts are removed right away so it cannot collide or simulate.
                    newGameTile = Contexts.sharedInstance.game.boardService.instance.CreateGameTileAtPosition(tileData, viewTransform.position, null);
                    if(newGameTile != null) {
                        // Destroy unnecesary components
                        if(newGameTile.GetComponent<Rigidbody>() != null) {
                            UnityEngine.Object.Destroy(newGameTile.GetComponent<Rigidbody>());
                        }
                        if(newGameTile.GetComponent<CollisionDetector>() != null) {
                            UnityEngine.Object.Destroy(newGameTile.GetComponent<CollisionDetector>());
                        }
                        if(newGameTile.GetComponent<UnityPhysicsController>() != null) {
                            UnityEngine.Object.Destroy(newGameTile.GetComponent<UnityPhysicsController>());
                        }

                        // Replace Controllers if the current view has active controllers
                        if(gameView != null) {
                            if(replaceControllers) {
                                // Replace GameTile controllers for the new ones
                                gameView.showLandedEffect = newGameTile.showLandedEffect;
                                gameView.landedEffectController = newGameTile.showLandedEffect ? newGameTile.landedEffectController : null;
                                gameView.idleAnimationEnabled = newGameTile.idleAnimationEnabled;
                                gameView.animatorController = newGameTile.idleAnimationEnabled ? newGameTile.animatorController : null;
                                gameView.idleAnimationController = newGameTile.idleAnimationEnabled ? newGameTile.idleAnimationController : null;
                                gameView.showMatchedEffect = newGameTile.showMatchedEffect;
                                gameView.tileMatchedEffectController = newGameTile.showMatchedEffect ? newGameTile.tileMatchedEffectController : null;
                                gameView.showReboundEffect = newGameTile.showReboundEffect;
                                gameView.reboundEffectController = newGameTile.showReboundEffect ? newGameTile.reboundEffectController : null;
                                gameView.showVisibleEffect = newGameTile.showVisibleEffect;
                                gameView.tileVisibleEffectController = newGameTile.showVisibleEffect ? newGameTile.tileVisibleEffectController : null;
                                if(showPoppulating) {
                                    gameView.showPopulatingEffect = newGameTile.showPopulatingEffect;
                                    gameView.populatingEffectController = newGameTile.populatingEffectController ? newGameTile.populatingEffectController : null;
                                } else {
                                    // Without the populating effect, both its flag and its
                                    // controller are cleared so the swap shows no spawn animation.
                                    gameView.showPopulatingEffect = false;
                                    gameView.populatingEffectController = null;
                                }

                                // Called after every field is set, so the old view is reset with
                                // the controllers it has just received.
                                gameView.ResetEffectControllers();
                            }
                            // Remove SphereCollider created by GameTile class
                            SphereCollider col = newGameTile.GetComponent<SphereCollider>();
                            // Object.Destroy is deferred to the end of the frame, so newGameTile
                            // and its transform stay usable for the reparenting below. Only the
                            // component and its collider go; the GameObject with its visuals is
                            // kept.
                            UnityEngine.Object.Destroy(newGameTile);
                            if(col != null) {
                                UnityEngine.Object.Destroy(col);
                            }

                            // Destroy the old children and transfer the new GameTile to the current view
                            if(viewTransform != null) {
                                // Destroy all game tile children except layers
                                for(int i = viewTransform.childCount; i > 0; --i) {
                                    if(viewTransform.GetChild(i - 1).GetComponent<GameLayer>() == null && viewTransform.GetChild(i - 1).GetComponent<HookLayeredSkin>() == null) {
                                        GameObject.DestroyImmediate(viewTransform.GetChild(i - 1).gameObject);
                                    }
                                }

                                if(!showPoppulating) {
                                    // Resets any scale left over from an earlier effect when no
                                    // populating animation will run, and stores it as the view's
                                    // starting scale.
                                    viewTransform.localScale = Vector3.one;
                                    gameView.setInitialScale(Vector3.one);
                                }

                                // The new tile's visuals become a child of the old view with an
                                // identity local transform, centred on the view.
                                newGameTile.transform.SetParent(viewTransform);
                                newGameTile.transform.position = viewTransform.position;
                                newGameTile.transform.localScale = Vector3.one;
                                newGameTile.transform.rotation = Quaternion.identity;
                            }
                        }

                        if(replaceEntity) {
                            // Only the entity's tile config is rewritten here. The board position
                            // is taken from the current entity, so the cell does not move; the
                            // tile keeps its place too (AddTileConfig puts a new tile at zero).
                            Vector3 tilePosition = cellEntity.attached.entity.hasPosition ? cellEntity.attached.entity.position.value : viewTransform.position;
                            tileFactory.AddTileConfig(cellEntity.attached.entity, tileData, newGameTile, cellEntity.attached.entity.boardPosition.value, null, true, keepLayer);
                            cellEntity.attached.entity.ReplacePosition(tilePosition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike _winConditionsGroup, this group leaves out completed conditions, so only ids
        /// still to be met are returned. The list is empty when none are active.
        /// </summary>
        public List<string> GetActiveWinConditions(){
            List<string> ids = new List<string>();
            IGroup<GameEntity> winConditionsGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active).NoneOf(GameMatcher.Completed));
            foreach(GameEntity entity in winConditionsGroup){
                ids.Add(entity.winCondition.id);
            }
            return ids;
        }

        /// <summary>
        /// Returns -1 when there is no moves entity or it has no Moves component, so callers can
        /// tell "no limit" apart from zero moves.
        /// </summary>
        public int GetRemainingMoves(){
            int moves = -1;
            GameStateEntity stateEntity = Contexts.sharedInstance.gameState.movesEntity;
            if(stateEntity != null && stateEntity.hasMoves){
                moves = stateEntity.moves.count;
            }

            return moves;
        }

        /// <summary>
        /// Scans active conditions for the id and returns -1 when none matches. CleanBoard
        /// conditions are counted live from the board's remaining tiles; every other type reads the
        /// entity's Amount component, or -1 if it has none. The loop does not break, so the last
        /// matching entity decides the result.
        /// </summary>
        public int GetWinConditionRemaining(string winConditionId) {
            int remaining = -1;
            if(_winConditionsGroup != null && _winConditionsGroup.count > 0) {
                foreach(GameEntity entity in _winConditionsGroup) {
                    if(entity.hasWinCondition && entity.winCondition.id.Equals(winConditionId)) {
                        var winCondition = LevelManagerImpl.instance.GetWinConditionData(winConditionId);
                        if(winCondition.type.Equals(WinConditionType.CleanBoard)) {
                            remaining = GetWinConditionAmount(winConditionId);
                        } else {
                           remaining = entity.hasAmount ? entity.amount.value : -1;
                        }
                    }
                }
            }

            return remaining;
        }

        /// <summary>
        /// Builds a new LevelWinConditionData for each condition of the current level, holding its
        /// id and its remaining amount rather than the target. Null entries are skipped.
        /// </summary>
        public List<LevelWinConditionData> GetLevelWinConditionsResult(){
            List<LevelWinConditionData> results = new List<LevelWinConditionData>();

            List<LevelWinConditionData> conditions = LevelManagerImpl.instance.GetCurrentLevelWinConditions();
            if(conditions != null && conditions.Count > 0) {
                foreach(LevelWinConditionData condition in conditions){
                    if(condition != null){
                       LevelWinConditionData cond = new LevelWinConditionData();
                       cond.id = condition.id;
                       cond.amount = GetWinConditionRemaining(condition.id);
                       results.Add(cond);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Collects the distinct colours of attached tiles whose attached entity is active, in
        /// first-seen order. A Multicolor tile adds its configured colours instead of Multicolor
        /// itself, and adds nothing when it has no Multicolor component.
        /// </summary>
        public List<TileColor> GetBoardAvailableColors() {
            List<TileColor> colors = new List<TileColor>();
            if(_tilesGroup != null && _tilesGroup.count > 0) {
                foreach(GameEntity entity in _tilesGroup) {
                    if(entity != null && entity.hasAttached && entity.attached.entity.isActive) {
                        if(entity.tile.color == TileColor.Multicolor) {
                            List<TileColor> multicolorConfigs = entity.hasMulticolor ? entity.multicolor.colors : null;
                            if(multicolorConfigs != null && multicolorConfigs.Count > 0) {
                                foreach(TileColor col in multicolorConfigs) {
                                    if(!colors.Contains(col)) {
                                        colors.Add(col);
                                    }
                                }
                            }
                        } else if(!colors.Contains(entity.tile.color)) {
                            colors.Add(entity.tile.color);
                        }
                    }
                }
            }
            return colors;
        }

        /// <summary>
        /// Same colour collection as GetBoardAvailableColors, limited to tiles whose row is
        /// strictly greater than the active board's current visible row. Example: with visible row
        /// 5, tiles at y 6 and above count and y 5 does not. It needs an active board entity to
        /// exist.
        /// </summary>
        public List<TileColor> GetBoardVisibleColors() {
            List<TileColor> colors = new List<TileColor>();
            int minBoardRow = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value;
            if(_tilesGroup != null && _tilesGroup.count > 0) {
                foreach(GameEntity entity in _tilesGroup) {
                    if(entity != null && entity.hasAttached && entity.attached.entity.isActive && entity.hasBoardPosition) {
                        if(entity.boardPosition.value.y > minBoardRow) {
                            if(entity.tile.color == TileColor.Multicolor) {
                                List<TileColor> multicolorConfigs = entity.hasMulticolor ? entity.multicolor.colors : null;
                                if(multicolorConfigs != null && multicolorConfigs.Count > 0) {
                                    foreach(TileColor col in multicolorConfigs) {
                                        if(!colors.Contains(col)) {
                                            colors.Add(col);
                                        }
                                    }
                                }
                            } else if(!colors.Contains(entity.tile.color)) {
                                colors.Add(entity.tile.color);
                            }
                        }
                    }
                }
            }
            return colors;
        }

        /// <summary>
        /// Starts from the board's spawn settings and returns null when the board or its settings
        /// are missing. With usePowerUps set, it appends the tile of each unlocked player power-up
        /// whose tile has an effect config, adding each tile once.
        /// </summary>
        public List<string> GetBoardAvailableTilesIds(string boardId, bool useMulticolor = true, bool usePowerUps = false) {
            List<string> tilesIds = null;
            BoardData boardData = GetCurrentBoardData(boardId);
            if(boardData != null && boardData.spawnSettings != null) {
                List<string> availableTilesIds = boardData.spawnSettings.getAvailableTilesIds();

                if(usePowerUps) {
                    List<PlayerPowerUpData> powerUps = PlayerManagerImpl.instance.GetCurrentPlayerPowerUps();
                    List<string> additionalTiles = new List<string>();
                    if(powerUps != null && powerUps.Count > 0) {
                        foreach(PlayerPowerUpData powerUpData in powerUps) {
                            if(powerUpData != null && !powerUpData.locked) {
                                PowerUpData pd = DataManagerImpl.instance.GetPowerUpData(powerUpData.powerUpId);
                                if(pd != null && !string.IsNullOrEmpty(pd.tileId) && !additionalTiles.Contains(pd.tileId)) {
                                    TileData td = DataManagerImpl.instance.GetTileData(pd.tileId);
                                    if(td != null && td.effectConfig != null) {
                                        additionalTiles.Add(pd.tileId);
                                    }
                                }
                            }
                        }
                    }

                    if(additionalTiles != null && additionalTiles.Count > 0) {
                        // Appends straight onto the list that getAvailableTilesIds returned,
                        // without making a copy first.
                        availableTilesIds.AddRange(additionalTiles);
                    }
                }

                // When multicolor is not allowed, Multicolor tiles are dropped and ids with no
                // tile data are logged and dropped too. When it is allowed, the list is returned
                // unchecked.
                if(!useMulticolor && availableTilesIds != null && availableTilesIds.Count > 0) {
                    tilesIds = new List<string>();
                    foreach(string tileId in availableTilesIds) {
                        TileData tile = GetTileData(tileId);
                        if(tile != null && tile.color != TileColor.Multicolor) {
                            tilesIds.Add(tileId);
                        } else if(tile == null) {
                            Debug.LogWarning("[" + GetType().Name + "] Unable to find tile with id: " + tileId);
                        }
                    }
                } else {
                    tilesIds = availableTilesIds;
                }
            }

            return tilesIds;
        }

        /// <summary>
        /// Creates one match-rule entity per resolved rule of the config, each tied to the given
        /// board.
        /// </summary>
        public void SetupMatchRuleConfig(string configId, string boardId) {
            List<MatchRuleData> rules = GetMatchRules(configId);
            if(rules != null && rules.Count > 0) {
                foreach(MatchRuleData rule in rules) {
                    Contexts.sharedInstance.game.CreateMatchRule(rule, boardId);
                }
            }
        }

        /// <summary>
        /// Looks the board up by id in the current level's JSON and logs an error when the level or
        /// its board list is missing. The loop does not break, so with duplicate ids the last entry
        /// wins; null is returned when no entry matches.
        /// </summary>
        public BoardData GetCurrentBoardData(string currentBoardId) {
            BoardData boardData = null;
            LevelJson level = LevelManagerImpl.instance.GetCurrentLevelJson();
            if(level != null) {
                if(level.boardDataList != null && level.boardDataList.Count > 0) {
                    foreach(BoardData bd in level.boardDataList) {
                        if(bd != null && !string.IsNullOrEmpty(bd.boardId) && currentBoardId.Equals(bd.boardId)) {
                            boardData = bd;
                        }
                    }
                } else {
                    Debug.LogError("[" + GetType().Name + "] Unable to find BoardData in Level: " + level.id);
                }
            } else {
                Debug.LogError("[" + GetType().Name + "] Unable to find Current LevelJson");
            }
            return boardData;
        }

        /// <summary>
        /// Only CleanBoard produces an amount, the number of tiles now on the board; every other
        /// type returns -1.
        /// </summary>
        public int GetWinConditionAmount(string winConditionId) {
            int amount = -1;

            WinConditionData data = LevelManagerImpl.instance.GetWinConditionData(winConditionId);
            switch(data.type) {
                case WinConditionType.CleanBoard:
                    amount = Contexts.sharedInstance.game.boardService.instance.GetBoardTilesAmount();
                    break;
            }

            return amount;
        }

        /// <summary>
        /// Takes the first spawn group with the given id that lists at least one multicolor config,
        /// then resolves those ids against the board's configs. A warning is logged only when the
        /// board has no groups; a group that is not found just gives null.
        /// </summary>
        public List<TileMulticolorConfigData> GetBoardSelectedMultiColorConfigsIdsFromGroup(string boardId, string groupId) {
            List<TileMulticolorConfigData> multicolorConfigList = null;
            BoardData boardData = GetCurrentBoardData(boardId);
            if(boardData != null && boardData.spawnSettings != null && boardData.spawnSettings.groups != null && boardData.spawnSettings.groups.Count > 0) {
                SpawnGroupData spawnGroup = null;
                foreach(SpawnGroupData spawnGrp in boardData.spawnSettings.groups) {
                    if(spawnGrp != null && !string.IsNullOrEmpty(spawnGrp.Id) && spawnGrp.Id.Equals(groupId) && spawnGrp.multicolorConfig != null && spawnGrp.multicolorConfig.Count > 0) {
                        spawnGroup = spawnGrp;
                        break;
                    }
                }
                if(spawnGroup != null) {
                    multicolorConfigList = GetBoardSelectedMultiColorConfigsFromIds(boardId, spawnGroup.multicolorConfig);
                }
            } else {
                Debug.LogWarning("[" + GetType().Name + "] Unable to find group spawn data of this board: " + boardId + " -- " + groupId);
            }

            return multicolorConfigList;
        }

        /// <summary>
        /// Keeps the board's configs whose id is in ids, each object once, in the board's order
        /// rather than the order of ids. Returns null when the board has no multicolor configs and
        /// an empty list when none match.
        /// </summary>
        public List<TileMulticolorConfigData> GetBoardSelectedMultiColorConfigsFromIds(string boardId, List<string> ids) {
            List<TileMulticolorConfigData> multicolorConfigList = null;
            BoardData boardData = GetCurrentBoardData(boardId);
            if(boardData != null && boardData.spawnSettings != null && boardData.spawnSettings.multicolorConfigs != null && boardData.spawnSettings.multicolorConfigs.Count > 0) {
                multicolorConfigList = new List<TileMulticolorConfigData>();
                foreach(TileMulticolorConfigData multiConfigDic in boardData.spawnSettings.multicolorConfigs) {
                    if(multiConfigDic != null && !string.IsNullOrEmpty(multiConfigDic.id) && ids.Contains(multiConfigDic.id) && !multicolorConfigList.Contains(multiConfigDic)) {
                        multicolorConfigList.Add(multiConfigDic);
                    }
                }
            }

            return multicolorConfigList;
        }

        /// <summary>
        /// Gives the first config whose id matches, or null.
        /// </summary>
        public TileMulticolorConfigData GetBoardSelectedMultiColorConfigFromId(string boardId, string id) {
            TileMulticolorConfigData config = null;
            List<TileMulticolorConfigData> multicolorConfigList = GetBoardSelectedMultiColorConfigsFromIds(boardId, new List<string>() { id });
            if(multicolorConfigList != null && multicolorConfigList.Count > 0) {
                config = multicolorConfigList[0];
            }

            return config;
        }

        /// <summary>
        /// Picks a colour set for a multicolor tile from one of the given configs, which must yield
        /// at least two distinct colours. Each try draws a random config, uses it, removes it from
        /// the caller's list and throws its result away if it has fewer than two colours. With at
        /// most as many tries as there were configs, each config is tried at most once, and null is
        /// returned if none succeeds.
        /// </summary>
        public List<TileColor> GetTileColorConfiguration(List<TileMulticolorConfigData> configs) {
            List<TileColor> availableColors = null;
            if(configs != null && configs.Count > 0) {
                int tries = configs.Count;
                for(int i = 0; availableColors == null && i < tries && configs.Count > 0; ++i) {
                    int colorConfigRand = UnityEngine.Random.Range(0, configs.Count);
                    // Up to ten passes over the chosen config, stopping after the first pass that
                    // yields any colour.
                    for(int j = 0; availableColors == null && j < 10; ++j) {
                        TileMulticolorConfigData config = (TileMulticolorConfigData) configs[colorConfigRand].Clone();
                        if(config != null && config.configs != null && config.configs.Count > 0) {
                            for(int k = 0; k < config.configs.Count; ++k) {
                                // Each slot offers its colours minus those already chosen. When
                                // that leaves nothing, the previous slot's colours are offered
                                // under the same rule. Example: slots [Red, Blue] and [Red, Blue];
                                // the first draws Red, the second is left with only Blue, which
                                // gives [Red, Blue]. With slots [Red] and [Red], the second slot
                                // and its fallback are both empty, so the result [Red] is
                                // discarded.
                                List<TileColor> l = getFilteredTileColorList(availableColors, config.configs[k]);
                                if((l == null || l.Count <= 0) && k > 0) {
                                    l = getFilteredTileColorList(availableColors, config.configs[k - 1]);
                                }
                                if(l != null && l.Count > 0) {
                                    TileColor tileColor = l[UnityEngine.Random.Range(0, l.Count)];
                                    if(availableColors == null) {
                                        availableColors = new List<TileColor>();
                                    }
                                    if(!availableColors.Contains((tileColor))) {
                                        availableColors.Add(tileColor);
                                    }
                                }
                            }
                        }
                    }

                    // Removing the used config shrinks configs.Count, and the loop condition
                    // checks that count, so a later draw cannot pick the same config again.
                    configs.RemoveAt(colorConfigRand);
                    if(availableColors == null || availableColors.Count < 2) {
                        availableColors = null;
                    }
                }
            }

            return availableColors;
        }

        /// <summary>
        /// Returns a new list, so the config's own slot list is never changed. Any is replaced by
        /// the colours now on the board, but only when the board has some. Then each colour already
        /// in currentList is removed once. Example: slot [Any] on a Red/Blue/Green board with Red
        /// chosen gives [Blue, Green].
        /// </summary>
        public List<TileColor> getFilteredTileColorList(List<TileColor> currentList, List<TileColor> listToFilter) {
            List<TileColor> filtered = new List<TileColor>();
            filtered.AddRange(listToFilter);
            List<TileColor> available = GetBoardAvailableColors();
            if(filtered.Contains(TileColor.Any) && available != null && available.Count > 0) {
                filtered.Clear();
                filtered.AddRange(available);
            }
            if(currentList != null && currentList.Count > 0) {
                foreach(TileColor col in currentList) {
                    if(filtered.Contains(col)) {
                        filtered.Remove(col);
                    }
                }
            }

            return filtered;
        }

        /// <summary>
        /// Returns distinct tile ids that match the type and colour filters. With useAvailables
        /// false, ids come from the active board's spawn availableTiles; with it true, from tiles
        /// on the board. A tile matches when its colour is listed or colours holds Any, and its
        /// type is listed or types holds Any. Unlike GetTilesIds, None is not a wildcard here.
        /// </summary>
        public List<string> GetBoardTileIdsByTypeAndColor(bool useAvailables, List<TileType> types, List<TileColor> colors, bool useMulticolor) {
            List<string> tileIds = new List<string>();

            if(!useAvailables) {
                string boardId = Contexts.sharedInstance.game.level.activeBoardEntity.board.boardId;
                if(!string.IsNullOrEmpty(boardId)) {
                    BoardData data = GetCurrentBoardData(boardId);
                    if(data != null && data.spawnSettings != null && data.spawnSettings.availableTiles != null && data.spawnSettings.availableTiles.Count > 0) {
                        foreach(var id in data.spawnSettings.availableTiles) {
                            if(id != null && !string.IsNullOrEmpty(id.tileId)) {
                                var tile = GetTileData(id.tileId);
                                bool containsProperties = colors.Contains(tile.color) && types.Contains(tile.type)
                                    || colors.Contains(tile.color) && types.Contains(TileType.Any)
                                    || colors.Contains(TileColor.Any) && types.Contains(tile.type)
                                    || colors.Contains(TileColor.Any) && types.Contains(TileType.Any);
                                // Multicolor tiles pass only when useMulticolor is set or
                                // Multicolor is asked for explicitly.
                                bool validColor = useMulticolor || colors.Contains(TileColor.Multicolor) || tile.color != TileColor.Multicolor;
                                if(containsProperties && validColor && !tileIds.Contains(id.tileId)) {
                                    tileIds.Add(id.tileId);
                                }
                            }
                        }
                    }
                }
            } else if(_tilesGroup != null && _tilesGroup.count > 0) {
                // The Tile component is checked before the filter reads it, and entities without
                // one never match.
                foreach(GameEntity element in _tilesGroup) {
                    bool containsProperties = element != null && element.hasTile &&
                        (colors.Contains(element.tile.color) && types.Contains(element.tile.type)
                        || colors.Contains(element.tile.color) && types.Contains(TileType.Any)
                        || colors.Contains(TileColor.Any) && types.Contains(element.tile.type)
                        || colors.Contains(TileColor.Any) && types.Contains(TileType.Any));
                    bool validColor = useMulticolor || colors.Contains(TileColor.Multicolor) || element.tile.color != TileColor.Multicolor;
                    if(containsProperties && validColor && !tileIds.Contains(element.tile.id)) {
                        tileIds.Add(element.tile.id);
                    }
                }
            }

            return tileIds;
        }
    }
}
