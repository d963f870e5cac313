/*
 * Base view for board tiles. It subscribes to many entity events and turns them into visual
 * effects by instantiating effect-controller prefabs under its own transform, each gated by an
 * inspector flag and by mainView. Most controllers are created in Start through
 * InitializeEffectControllers, so an event that arrives earlier finds them null and skips that
 * effect. The view also keeps its shadow in step with hidden cell layers through the static
 * GameLayer.OnDestroyed event, spreads rebounds to neighboring cells, and counts destroyed tiles
 * by color and type in the game-state stats.
 */
using Entitas;
using System;
using Priravex.BSM;
using UnityEngine;

namespace TelleFen
{
    [RequireComponent(typeof(Collider))]
    public class GameTile : UnityViewController, IBoardElementListener, IBoardElementRemovedListener, IShooterTileRemovedListener,
        IMatchedListener, IMovableListener, IDamagedListener, IDamagedRemovedListener, IReboundListener, 
        ILandedListener, ILandedRemovedListener, IShowPopulatingEffectRemovedListener, IGameDestroyedListener, IPartyTimeTileListener,
        ISelectedListener, ISwitchListener
    {
        public GameObject                 trail;
        public Transform                  mainView;
        [Header("Tile Components")]
        public UnityAnimatorController    animatorController;
        public UnityPhysicsController     physicsController;
        [Header("Shadow")]
        public GameShadow shadow;
        [Header("Visibility")]
        public bool showVisibleEffect;
        public TileVisibleEffectController tileVisibleEffectController;
        protected TileVisibleEffectController _tileVisibleEffectController;
        [Header("Matched Effect")]
        public bool showMatchedEffect;
        public TileMatchedEffectController tileMatchedEffectController;
        protected TileMatchedEffectController _tileMatchedEffectController;
        [Header("Rebound Effect")]
        public bool showReboundEffect;
        public TileReboundEffectController reboundEffectController;
        protected TileReboundEffectController _reboundEffectController;
        [Header("Populating Board Effect")]
        public bool showPopulatingEffect;
        public TilePopulatingEffectController populatingEffectController;
        protected TilePopulatingEffectController _populatingEffectControllerInstance;
        [Header("Landed Effect")]
        public bool showLandedEffect;
        public TileLandedEffectController landedEffectController;
        protected TileLandedEffectController _landedEffectController;
        [Header("Idle Animation")]
        public bool                   idleAnimationEnabled;
        public TileIdleAnimationController idleAnimationController;
        protected TileIdleAnimationController  _idleAnimationController;
        [Header("Selected Effect")]
        public bool                  showSelectedEffect;
        public TileSelectedEffectController selectedEffectController;
        protected TileSelectedEffectController _selectedEffectController;
        [Header("Swtich Effect")] 
        public bool showSwitchEffect;
        public TileSwitchingEffectController switchEffectController;
        protected TileSwitchingEffectController _switchEffectController;
        
        /// <summary>
        /// If the entity is not yet a board element, the not-on-board state is applied first:
        /// mainView is recentred, and any visible or rebound controller that already exists is
        /// switched over. The listeners are added after that call.
        /// </summary>
        public override void InitializeView(Contexts contexts, IEntity entity)
        {
            base.InitializeView(contexts, entity);
            
            if (!_entity.isBoardElement)
            {
                OnBoardElementRemoved(_entity);
            }
            _entity.AddBoardElementListener(this);
            _entity.AddBoardElementRemovedListener(this);
            _entity.AddDamagedListener(this);
            _entity.AddDamagedRemovedListener(this);
            _entity.AddMatchedListener(this);
            _entity.AddMovableListener(this);
            _entity.AddReboundListener(this);
            _entity.AddShooterTileRemovedListener(this);
            _entity.AddLandedListener(this);
            _entity.AddLandedRemovedListener(this);
            _entity.AddShowPopulatingEffectRemovedListener(this);
            _entity.AddGameDestroyedListener(this);
            _entity.AddPartyTimeTileListener(this);
            _entity.AddSelectedListener(this);
            _entity.AddSwitchListener(this);
        }

        /// <summary>
        /// Virtual so that subclasses can add start-up work after calling base. The tile is placed
        /// at the attached entity's view position before its effects are created.
        /// </summary>
        public virtual void Start()
        {
            if (_entity != null && _entity.hasAttached && _entity.attached.entity != null &&
                _entity.attached.entity.hasView)
            {
                Position = _entity.attached.entity.view.instance.Position;
            }

            if (shadow != null)
            {
                shadow.SetShadowHidden(isHiddenTile());
            }
            InitializeEffectControllers();
        }

        public void setInitialScale(Vector3 newScale)
        {
            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.setInitialScale(newScale);
            }
        }

        /// <summary>
        /// Subscribed only while the component is enabled, and removed on disable so that a
        /// disabled tile no longer reacts to layer destruction.
        /// </summary>
        protected void OnEnable()
        {
            GameLayer.OnDestroyed += GameLayer_OnDestroyed;
        }

        private void OnDisable()
        {
            GameLayer.OnDestroyed -= GameLayer_OnDestroyed;
        }

        /// <summary>
        /// The visible and rebound controllers are guarded against existing instances, so repeat
        /// calls keep them. The matched, populating, idle and selected controllers are instantiated
        /// again on every call, which is why ResetEffectControllers destroys those instances before
        /// calling this. Shooter tiles get no vertical movement in the visible effect and no
        /// populating effect.
        /// </summary>
        protected void InitializeEffectControllers()
        {
            if (tileVisibleEffectController != null && mainView != null && _entity != null && showVisibleEffect && _tileVisibleEffectController == null)
            {
                _tileVisibleEffectController = Instantiate(tileVisibleEffectController, transform);
                if (_entity.isShooterTile)
                {
                    _tileVisibleEffectController.applyVerticalMovement = false;
                }
                _tileVisibleEffectController.StartVisibleEffect(mainView);
            }
            
            if (tileMatchedEffectController != null && mainView != null && showMatchedEffect)
            {
                _tileMatchedEffectController = Instantiate(tileMatchedEffectController, transform);
                _tileMatchedEffectController.SetMatchedEffectData(mainView);
            }
            
            if (reboundEffectController != null && mainView != null && showReboundEffect && _reboundEffectController == null)
            {
                _reboundEffectController = Instantiate(reboundEffectController, transform);
            }
            
            if (populatingEffectController != null  && _entity != null && _entity.hasBoardPosition && mainView != null && showPopulatingEffect && !_entity.isShooterTile)
            {
                _populatingEffectControllerInstance = Instantiate(populatingEffectController, transform);
                _populatingEffectControllerInstance.SetPopulatingEffectData(mainView, _entity.boardPosition.value);
            }
            
            if (idleAnimationController != null && animatorController != null && mainView != null && idleAnimationEnabled)
            {
                _idleAnimationController = Instantiate(idleAnimationController, transform);
                _idleAnimationController.Init(animatorController, mainView);
            }
            
            if (selectedEffectController != null && mainView != null && showSelectedEffect)
            {
                _selectedEffectController = Instantiate(selectedEffectController, transform);
                _selectedEffectController.SetSelectedEffectData(mainView);
            }
        }

        /// <summary>
        /// Destroys the landed, matched, idle, populating and selected effect instances, then runs
        /// initialization again. The visible, rebound and switch controllers are left in place.
        /// </summary>
        public void ResetEffectControllers()
        {            
            if (_landedEffectController != null)
            {
                Destroy(_landedEffectController.gameObject);
            }
            if (_tileMatchedEffectController != null)
            {
                Destroy(_tileMatchedEffectController.gameObject);
            }
            if (_idleAnimationController != null)
            {
                Destroy(_idleAnimationController.gameObject);
            }
            if (_populatingEffectControllerInstance != null)
            {
                Destroy(_populatingEffectControllerInstance.gameObject);
            }
            if (_selectedEffectController != null)
            {
                Destroy(_selectedEffectController.gameObject);
            }
            InitializeEffectControllers();
        }

        public GameEntity GetTileEntity()
        {
            return _entity;
        }

        /// <summary>
        /// Returns true if any cell layer under the tile is an active hidden layer. Returns false
        /// when the entity has no tile or no layer list.
        /// </summary>
        protected bool isHiddenTile()
        {
            if (_entity != null && _entity.hasTile && _entity.hasTileLayerList && _entity.tileLayerList.cellLayers != null)
            {
                foreach (var layer in _entity.tileLayerList.cellLayers)
                {
                    if (layer != null && layer.hasLayer && layer.isHiddenLayer && layer.isActive)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        #region Events
        /// <summary>
        /// Once the tile is on the board, the visible effect moves it vertically instead of scaling
        /// it. OnBoardElementRemoved reverses this.
        /// </summary>
        public void OnBoardElement(GameEntity entity)
        {
            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.applyVerticalMovement = true;
                _tileVisibleEffectController.applyScaleEffect      = false;
            }
        }

        public void OnBoardElementRemoved(GameEntity entity)
        {
            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.applyVerticalMovement = false;
                _tileVisibleEffectController.applyScaleEffect      = true;
            }

            if (_reboundEffectController != null)
            {
                _reboundEffectController.StopReboundEffect();
            }

            if (mainView != null)
            {
                mainView.localPosition = Vector3.zero;
            }
        }
    
        /// <summary>
        /// Detaches the trail from the tile so it is no longer parented under it.
        /// </summary>
        public void OnShooterTileRemoved(GameEntity entity)
        {
            if (trail != null)
            {
                trail.transform.SetParent(null);
            }
        }

        public void OnMovable(GameEntity entity)
        {
            if (trail != null && _entity.isShooterTile)
            {
                trail.SetActive(true);
            }
        }

        /// <summary>
        /// Plays this tile's own rebound. When it is the source, it also pushes a weaker rebound to
        /// neighbors within range, with the amplitude falling linearly with distance. For example,
        /// amplitude 1, range 2 and a neighbor at distance 1 give 0.5. Only neighbors whose row is
        /// greater than currentVisibleRow are affected. Neighbors that already have a rebound are
        /// skipped, and the ones added are marked as non-source so the spread goes no further.
        /// </summary>
        public void OnRebound(GameEntity entity, float amplitude, Vector3 direction, int range, float time, bool source)
        {
            if (_reboundEffectController != null && mainView != null && Entity != null && showReboundEffect)
            {
                _reboundEffectController.StartReboundEffect(mainView, this, amplitude, direction, time);
            }
            
            if (source && entity.hasAttached)
            {
                var tileEntity  = entity.attached.entity;
                var sourcePos   = tileEntity.position.value;
                var neighbors = Contexts.sharedInstance.game.level.activeBoardEntity.board.instance.GetCellNeighbours(tileEntity, range, false);
                foreach (var neighbor in neighbors)
                {
                    if (neighbor.hasAttached && neighbor.attached.entity.hasView)
                    {
                        var row = neighbor.boardPosition.value.y;
                        var isVisible = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value < row;
                        if (isVisible)
                        {
                            var neighborPos = neighbor.position.value;
                            var distance    = neighborPos - sourcePos;
                            var delta       = amplitude * (1 - distance.magnitude / range);

                            if (!neighbor.attached.entity.hasRebound)
                            {
                                neighbor.attached.entity.AddRebound(delta, distance.normalized, range, time, false);
                            }
                        }
                    }
                }
            }

            // Removes the Rebound component when done, so a later rebound can add it again and
            // raise the event.
            if (entity.hasRebound)
            {
                entity.RemoveRebound();
            }
        }

        /// <summary>
        /// Virtual so that subclasses can add damage reactions. Stopping the rebound keeps its
        /// motion from overlapping the damage response.
        /// </summary>
        public virtual void OnDamaged(GameEntity entity)
        {
            if (_reboundEffectController != null)
            {
                _reboundEffectController.StopReboundEffect();
            }
        }
    
        public void OnDamagedRemoved(GameEntity entity)
        {
            if (_reboundEffectController != null)
            {
                _reboundEffectController.StopReboundEffect();
            }
        }

        /// <summary>
        /// Starts the match effect using the entity's Delay value, or no delay if it has none.
        /// </summary>
        public void OnMatched(GameEntity entity, string source, int damage)
        {
            if (_tileMatchedEffectController != null)
            {
                _tileMatchedEffectController.StartMatchEffect(entity.hasDelay ? entity.delay.value : 0);
            }
        }

        /// <summary>
        /// The landed effect is instantiated only the first time. mainView is recentred so that any
        /// offset left by movement effects is cleared.
        /// </summary>
        public virtual void OnLanded(GameEntity entity)
        {
            if (_landedEffectController == null && landedEffectController != null && mainView != null && showLandedEffect)
            {
                _landedEffectController = Instantiate(landedEffectController, transform);
                _landedEffectController.StartLandedEffect(mainView);
            }
            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.applyVerticalMovement = false;
            }
            if (mainView != null)
            {
                mainView.localPosition = Vector3.zero;
            }
        }
        
        /// <summary>
        /// Virtual, and subclasses call it through base. It queues a destroy for each live
        /// non-blocker layer, then plays the landed effect and recentres the tile the same way
        /// OnLanded does.
        /// </summary>
        public virtual void OnLandedRemoved(GameEntity entity)
        {
            if (entity.hasTileLayerList && entity.tileLayerList.tileLayers != null &&
                entity.tileLayerList.tileLayers.Count > 0)
            {
                foreach (var layer in entity.tileLayerList.tileLayers)
                {
                    if (!layer.isDestroyed && !layer.isLayerDestroyed && !layer.isBlockerLayer)
                    {
                        Contexts.sharedInstance.game.CreateLayerDestroyCommand(layer);
                    }
                }
            }
            if (_landedEffectController == null && landedEffectController != null && mainView != null && showLandedEffect)
            {
                _landedEffectController = Instantiate(landedEffectController, transform);
                _landedEffectController.StartLandedEffect(mainView);
            }

            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.applyVerticalMovement = false;
            }
            if (mainView != null)
            {
                mainView.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// The populating effect starts only if an instance was created in initialization and the
        /// attached entity is active.
        /// </summary>
        public void OnShowPopulatingEffectRemoved(GameEntity entity)
        {
            if (_populatingEffectControllerInstance != null && _entity.attached.entity.isActive)
            {
                _populatingEffectControllerInstance.StartPopulatingEffect();
            }
        }

        /// <summary>
        /// Records one destroyed tile in the stats. The first entry with the same color and type is
        /// incremented; if none matches, a new entry with an amount of 1 is appended.
        /// </summary>
        public void OnDestroyed(GameEntity entity)
        {
            var tilesDestroyedList = Contexts.sharedInstance.gameState.stats.tilesDestoyed;
            var found = false;
            
            if (tilesDestroyedList != null && tilesDestroyedList.Count > 0)
            {
                foreach (var tileDestroyedData in tilesDestroyedList)
                {
                    if (tileDestroyedData.tileColor.Equals(entity.tile.color) && tileDestroyedData.tileType.Equals(entity.tile.type))
                    {
                        tileDestroyedData.amount += 1;
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                var newDestroyData = new TileDestroyedData();
                newDestroyData.amount    = 1;
                newDestroyData.tileColor = entity.tile.color;
                newDestroyData.tileType  = entity.tile.type;
                Contexts.sharedInstance.gameState.stats.tilesDestoyed.Add(newDestroyData);
            }
        }

        public void OnPartyTimeTile(GameEntity entity)
        {
            if (_tileVisibleEffectController != null)
            {
                _tileVisibleEffectController.applyVerticalMovement = false;
            }
            if (mainView != null)
            {
                mainView.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// A destroyed layer may have been the hidden layer, so the shadow state is recalculated
        /// from the current cell layers.
        /// </summary>
        public void GameLayer_OnDestroyed()
        {
            if (shadow != null)
            {
                shadow.SetShadowHidden(isHiddenTile());
            }
        }

        public void OnSelected(GameEntity entity)
        {
            if (_selectedEffectController != null)
            {
                _selectedEffectController.StartSelectedEffect(0.05f);
            }
        }

        /// <summary>
        /// The switch controller is created and started on the first switch event only. While that
        /// instance exists, later switch events do nothing.
        /// </summary>
        public void OnSwitch(GameEntity entity, string tileId, float amplitude, float time, float delay)
        {
            if (_switchEffectController == null && switchEffectController != null && showSwitchEffect && mainView != null)
            {
                _switchEffectController = Instantiate(switchEffectController, transform);
                _switchEffectController.SetSwitchEffectData(mainView, this, amplitude, time, tileId, delay);
                _switchEffectController.StartSwitchEffect();
            }
        }
        #endregion
    }
}
