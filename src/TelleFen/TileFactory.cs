/*
 * Builds tile game objects and the Entitas entities that represent them on the board. It overrides
 * the base Factory's steps: looking up TileData by id, loading the prefab from Resources,
 * instantiating it, and, in editor mode, attaching an editable copy of the data. CreateGameEntity
 * wraps the instance in an entity with view, physics and animator components, then AddTileConfig
 * writes the tile's settings onto that entity. AddTileConfig is public and can also run on an
 * entity that already has tile components; with keepLayer true, it preserves health and the match
 * and damage flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;
using TelleFen.Editor;

namespace TelleFen
{
    public class TileFactory : Factory<GameTile, TileData>
    {
        /// <summary>
        /// Cache of tile data by id. It is created on first lookup, filled by GetGameObjectData and
        /// kept for the life of the factory.
        /// </summary>
        protected Dictionary<string, TileData> tiles;

		/// <summary>
		/// Initializes a new instance of the <see cref="TelleFen.TileFactory"/> class.
		/// </summary>
		public TileFactory() : base()
        {
		}

        /// <summary>
        /// Returns null for a null or empty id. On a miss it asks DataManagerImpl and stores the
        /// answer even when that answer is null, so a missing id is not looked up again. Later
        /// lookups of the same id return the same shared TileData instance.
        /// </summary>
        protected override TileData GetGameObjectData(string objectDataId)
        {
            TileData tileData = null;
            if (!string.IsNullOrEmpty(objectDataId))
            {
                if (this.tiles == null)
                {
                    this.tiles = new Dictionary<string, TileData>();
                }

                if (this.tiles != null && this.tiles.ContainsKey(objectDataId))
                {
                    tileData = this.tiles[objectDataId];
                }
                else
                {
                    tileData = DataManagerImpl.instance.GetTileData(objectDataId);
                    this.tiles[objectDataId] = tileData;
                }
            }

            return tileData;
        }

		/// <summary>
		/// Gets the prefab.
		/// </summary>
		/// <returns>The prefab.</returns>
		/// <param name="objectData">Object data.</param>
		protected override GameTile GetPrefab(TileData objectData)
		{
			GameTile tilePrefab = null;
			// Without data or a resource path there is nothing to load, so null is returned after
			// the warning.
			if(objectData != null && !string.IsNullOrEmpty(objectData.resourcePath))
			{
                // Resources.Load returns null when no GameTile asset exists at that path.
                tilePrefab = Resources.Load<GameTile>(objectData.resourcePath);
			}
			else
			{
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to get board prefab.");
			}
			return tilePrefab;
		}

		/// <summary>
		/// Instantiates the game object.
		/// </summary>
		/// <returns>The game object.</returns>
		/// <param name="objectData">Object data.</param>
		protected override GameTile InstantiateGameObject(GameTile prefab, TileData objectData)
		{
            GameTile tileGO = null;
			// A null prefab, for example from a failed load, gives a null instance.
			if(prefab != null)
			{
                tileGO = GameObject.Instantiate<GameTile>(prefab);
			}
			return tileGO;
		}

		/// <summary>
		/// Setups the game object.
		/// </summary>
		/// <param name="go">Go.</param>
		/// <param name="data">Data.</param>
		protected override void SetupGameObject(GameTile go, TileData data)
		{
            // Runs only in editor mode. The EditorTile gets a copy of the data, so changes made
            // through it do not reach the cached TileData shared by other tiles with the same id.
            if(go != null && data != null && this.editorMode)
			{
                EditorTile editorTile = go.gameObject.AddComponent<EditorTile>();
                editorTile.Data = (TileData)data.Clone();
                editorTile.Id = data.id;
			}
		}

        /// <summary>
        /// Looks up the data through BoardManagerImpl rather than this factory's cache. The named
        /// argument is needed because the other overload's fifth parameter is
        /// applyPopulatingEffect; a positional bool would land there. The populating effect
        /// therefore always keeps its default of true here.
        /// </summary>
        public GameEntity CreateGameEntity(string tileId, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null,  bool applyBoardPosition = true)
        {
            TileData tileData = BoardManagerImpl.instance.GetTileData(tileId);
            return this.CreateGameEntity(tileData, boardPosition, layerConfigId, multicolorData, applyBoardPosition: applyBoardPosition);
        }
            
        /// <summary>
        /// Creates the game entity.
        /// </summary>
        /// <returns>The game entity.</returns>
        public GameEntity CreateGameEntity(TileData tileData, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = true)
        {
            // Returns null with a warning when the data is null. Otherwise an entity is always
            // created and configured, even if no game object could be made; such an entity then
            // has no view, physics or animator component.
            GameEntity tileEntity = null;
            if (tileData != null)
            {
                tileEntity = Contexts.sharedInstance.game.CreateEntity();
                GameTile tilePrefab = this.CreateGameObject(tileData);
                if (tilePrefab != null)
                {
                    tilePrefab.showPopulatingEffect = applyPopulatingEffect;
                    // InitializeView runs after the view component, and any physics and animator
                    // components, have been added, so the entity it receives already carries them.
                    tileEntity.AddView(tilePrefab);
                    
                    if (tilePrefab.physicsController != null)
                    {
                        tileEntity.AddPhysics(tilePrefab.physicsController);
                    }

                    if (tilePrefab.animatorController != null)
                    {
                        tileEntity.AddAnimator(tilePrefab.animatorController);
                    }

                    tileEntity.view.instance.InitializeView(Contexts.sharedInstance, tileEntity);
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to create a Game Tile from data: "+ tileData.id);
                }

                // These two flags are set whether or not the game object was created.
                tileEntity.canApplySpecialActions = true;
                tileEntity.canChangeState = true;

                // Passing keepLayer false makes AddTileConfig take health and the match and damage
                // flags from the data, instead of keeping the entity's current values.
                this.AddTileConfig(tileEntity, tileData, tilePrefab, boardPosition, multicolorData, applyBoardPosition, keepLayer: false);

                // Features are initialised only when the prefab load succeeded above.
                TileFeatureController[] features = (tilePrefab != null) ? tilePrefab.GetComponents<TileFeatureController>() : null;
                // Feature Init calls happen only after AddTileConfig has finished configuring the
                // entity.
                if (features != null && features.Length > 0)
                {
                    foreach (TileFeatureController feature in features)
                    {
                        feature.Init();
                    }
                }

            }
            else
            {
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to create entity. NULL data");
            }

            return tileEntity;
        }

        /// <summary>
        /// Writes a tile's data onto an entity. It first resets movement, position, every type flag
        /// and the type-specific components, then sets only those that belong to tileData.type.
        /// gameTile may be null, in which case no type-specific view is initialized. With keepLayer
        /// true, health and the match and damage flags stay as the entity already has them.
        /// </summary>
        public void AddTileConfig(GameEntity tileEntity, TileData tileData, GameTile gameTile, Vector2 boardPosition, List<TileColor> multicolorData = null, bool applyBoardPosition = true, bool keepLayer = true)
        {
            // Movement starts idle: no direction, velocity 1, not movable and a zero world
            // position. Board placement is handled separately below.
            tileEntity.ReplaceDirection(Vector3.zero);
            tileEntity.ReplaceVelocity(1f);
            tileEntity.isMovable = false;
            tileEntity.ReplacePosition(Vector3.zero);
            // A tile can detach only when both its own data and the game-wide config allow it; for
            // example, isDetachable true with detachByMatchEnabled false gives false.
            tileEntity.isDetachable = tileData.isDetachable && Contexts.sharedInstance.gameState.gameConfig.data.detachByMatchEnabled;
            tileEntity.isDetachableByIsland = tileData.isDetachableByIsland && Contexts.sharedInstance.gameState.gameConfig.data.detachByIslandEnabled;
            
            // The effect and sound configs are cloned, so each entity owns its copy and changes to
            // it do not reach the shared TileData.
            tileEntity.ReplaceTile(tileData.id, tileData.type, tileData.color, tileData.velocityModifier, 
            (TileEffectConfigData)tileData.effectConfig.Clone(), (TileSoundConfigData)tileData.soundConfig.Clone());

            // When applyBoardPosition is false, the entity keeps any board position it already
            // had, or has none.
            if (applyBoardPosition)
            {
                tileEntity.ReplaceBoardPosition(boardPosition);
            }

            // A shape is applied only when it has at least one offset.
            if (tileData.shape != null && tileData.shape.offsets != null && tileData.shape.offsets.Count > 0)
            {
                tileEntity.ReplaceShape(tileData.shape.offsets, null);
            }

            // Zero or negative health, or keepLayer true, leaves any existing health component
            // unchanged.
            if (tileData.health > 0f && !keepLayer)
            {
                tileEntity.ReplaceHealth(tileData.health);
            }

            // A fixed score takes precedence over the score config.
            if(tileData.score > 0f)
            {
                tileEntity.ReplaceTileScore(tileData.score);
            }
            else if(tileData.scoreConfig != null)
            {
                // Random.Range on floats returns a value from min to max inclusive, and Floor cuts
                // it down to a whole multiplier. For example, scoreBase 10 with min 1 and max 4
                // and a roll of 2.7 gives 10 × 2 = 20. With the default all-zero config the step
                // is 0, so no score is set.
                float step = tileData.scoreConfig.scoreBase * Mathf.Floor(UnityEngine.Random.Range(tileData.scoreConfig.scoreMultiplierMin, tileData.scoreConfig.scoreMultiplierMax));
                if(step > 0f)
                {
                    tileEntity.ReplaceTileScore(step);
                }
            }

            if (tileData.matchConfig != null)
            {
                // Each flag takes the data's value only when keepLayer is false; otherwise the
                // entity's current value is written back unchanged.
                tileEntity.isMatchedByAny = !keepLayer ? tileData.matchConfig.isMatchedByAny : tileEntity.isMatchedByAny;
                tileEntity.isMatchedByNone = !keepLayer ? tileData.matchConfig.isMatchedByNone : tileEntity.isMatchedByNone;
                tileEntity.isMatchedByColor = !keepLayer ? tileData.matchConfig.isMatchedByColor : tileEntity.isMatchedByColor;
                tileEntity.isMatchedByType = !keepLayer ? tileData.matchConfig.isMatchedByType : tileEntity.isMatchedByType;
                tileEntity.isMatchedBySource = !keepLayer ? tileData.matchConfig.isMatchedBySource : tileEntity.isMatchedBySource;
                tileEntity.isMatchedByNeighbours = !keepLayer ? tileData.matchConfig.isMatchedByNeighbours : tileEntity.isMatchedByNeighbours;
                tileEntity.isMatchedByTypeAndColor = !keepLayer ? tileData.matchConfig.isMatchedByTypeAndColor : tileEntity.isMatchedByTypeAndColor;
                tileEntity.isMatchFinderBlocker = !keepLayer ? tileData.matchConfig.isMatchFinderBlocker : tileEntity.isMatchFinderBlocker;
            }

            if(tileData.damageConfig != null)
            {
                // The same rule as for the match flags applies: data values are used only when
                // keepLayer is false.
                tileEntity.isDamagedByIsolatedMatch = !keepLayer? tileData.damageConfig.isDamagedByIsolatedMatch : tileEntity.isDamagedByIsolatedMatch;
                tileEntity.isDamagedByMatch = !keepLayer? tileData.damageConfig.isDamagedByMatch : tileEntity.isDamagedByMatch;
                tileEntity.isDamagedByPowerUp = !keepLayer? tileData.damageConfig.isDamagedByPowerUps : tileEntity.isDamagedByPowerUp; 
                tileEntity.isDamagedBySpecials = !keepLayer? tileData.damageConfig.isDamagedBySpecials : tileEntity.isDamagedBySpecials;
            }

			// Default Tile
            tileEntity.isSpecialTile = false;
            // Every type flag is cleared, so an entity configured again as a different type keeps
            // no flags from its earlier type. The switch below then sets only the flags of the new
            // type.
            tileEntity.isExplosiveTile = false;
            tileEntity.isDestroyLineTile = false;
            tileEntity.isDestroyVerticalLineTile = false;
            tileEntity.isButterflyTile = false;
            tileEntity.isDestroyDirectionalLineTile = false;
            tileEntity.isTileChangeDirection = false;
            tileEntity.isRescueTile = false;
            tileEntity.isBlockerTile = false;
            tileEntity.isMimeticTile = false;
            tileEntity.isMimeticV2Tile = false;
            tileEntity.isDestroySameColorTile = false;
            tileEntity.isDestroyableBlockerTile = false;
			tileEntity.isMoreLessTile = false;
			tileEntity.isAddMovesTile = false;
			tileEntity.isTileChange = false;
            tileEntity.isTileChangeColor = false;

			// The amount, directional direction and range components are removed because the
			// switch adds them with Add, which Entitas rejects when the component is already
			// present. Removing them also means an entity whose new type lacks them does not keep
			// stale values.
			if (tileEntity.hasAmount)
			{ 
				tileEntity.RemoveAmount();
			}

            if (tileEntity.hasTileDirectionalDirection)
            {
				tileEntity.RemoveTileDirectionalDirection();
            }

			if (tileEntity.hasRange)
			{
				tileEntity.RemoveRange();
			}
            
            // Each case sets its type flag, and most also set isSpecialTile and a type-specific
            // component. Blocker, Rescue, DestroyableBlocker and ChangeColor stay non-special, and
            // types without a case keep every flag false.
            switch(tileData.type)
            {
			// The power-up variant is configured exactly like the plain type.
			case TileType.Explosive:
			case TileType.ExplosivePU:
                {
                    tileEntity.isExplosiveTile = true;
                    tileEntity.AddRange(tileData.ToExplosiveTileData().range);
					tileEntity.isSpecialTile = true;
				}
                break;

			case TileType.DestroyLine:
			case TileType.DestroyLinePU:
                {
                    tileEntity.isDestroyLineTile = true;
                    tileEntity.AddRange(tileData.ToDestroyLineTileData().range);
					tileEntity.isSpecialTile = true;
				}
                break;

			case TileType.DestroyVerticalLine:
			case TileType.DestroyVerticalLinePU:
                {
                    tileEntity.isDestroyVerticalLineTile = true;
                    tileEntity.AddRange(tileData.ToDestroyVerticalLineTileData().range);
					tileEntity.isSpecialTile = true;
				}
                break;

			case TileType.Butterfly:
                {
                    tileEntity.isButterflyTile = true;
                    tileEntity.AddRange(tileData.ToButterflyTileData().range);
					tileEntity.isSpecialTile = true;
				}
                break;

			case TileType.DestroyDirectionalLine:
				{
					tileEntity.isDestroyDirectionalLineTile = true;
					tileEntity.isSpecialTile = true;
                    DestroyDirectionalLineTileData destroyDirectionalLineTileData = tileData.ToDestroyDirectionalLineTileData();
                    tileEntity.AddTileDirectionalDirection(destroyDirectionalLineTileData.initialDirection, destroyDirectionalLineTileData.directions);

                    tileEntity.isTileChangeDirection = destroyDirectionalLineTileData.changeDirection;

					// gameTile is null when the game object could not be made, so the
					// type-specific view is looked up only on an existing tile and initialized
					// only if that component is present.
					DestroyDirectionalGameTile destroyDirectionalTile = (gameTile != null) ? gameTile.GetComponent<DestroyDirectionalGameTile>() : null;
					if(destroyDirectionalTile != null)
					{
						destroyDirectionalTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

            case TileType.Rescue:
                {
                    tileEntity.isRescueTile = true;

					RescueGameTile rescueTile = (gameTile != null) ? gameTile.GetComponent<RescueGameTile>() : null;
					if(rescueTile != null)
					{
						rescueTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

            case TileType.Blocker:
                tileEntity.isBlockerTile = true;
                break;

            case TileType.Mimetic:
                {
                    tileEntity.isMimeticTile = true;
                    tileEntity.isSpecialTile = true;
                }
                break;

            case TileType.MimeticV2:
                {
                    tileEntity.isMimeticV2Tile = true;
                    tileEntity.isSpecialTile = true;

					MimeticGameTile mimeticTile = (gameTile != null) ? gameTile.GetComponent<MimeticGameTile>() : null;
					if(mimeticTile != null)
					{
						mimeticTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

			case TileType.DestroySameColor:
				{
					tileEntity.isSpecialTile = true;
					tileEntity.isDestroySameColorTile = true;
				}
                break;

            case TileType.DestroyableBlocker:
                {
                    tileEntity.isDestroyableBlockerTile = true;

					DestroyableBlockerGameTile destroyableTile = (gameTile != null) ? gameTile.GetComponent<DestroyableBlockerGameTile>() : null;
					if(destroyableTile != null)
					{
						destroyableTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

			case TileType.MoreLess:
                {
                    tileEntity.isSpecialTile = true;
					tileEntity.isMoreLessTile = true;

					MoreLessTileData moreLessTileData = tileData.ToMoreLessTileData();
					tileEntity.AddAmount(moreLessTileData.amount);

					MoreLessGameTile moreLessTile = (gameTile != null) ? gameTile.GetComponent<MoreLessGameTile>() : null;
					if(moreLessTile != null)
					{
						moreLessTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

			case TileType.AddMoves:
                {
                    tileEntity.isSpecialTile = true;
					tileEntity.isAddMovesTile = true;

					// The amount is added only when the converted data is not null; otherwise the
					// entity has no amount component.
					AddMovesTileData addMovesTileData = tileData.ToAddMovesTileData();
					if(addMovesTileData != null)
					{
						tileEntity.AddAmount(addMovesTileData.amount);
					}
				}
                break;

			case TileType.ChangeColor:
                {
					tileEntity.isTileChangeColor = true;

					ChangeColorGameTile changeColorTile = (gameTile != null) ? gameTile.GetComponent<ChangeColorGameTile>() : null;
					if(changeColorTile != null)
					{
						changeColorTile.InitializeView(Contexts.sharedInstance, tileEntity);
					}
				}
                break;

			case TileType.Change:
                {
                    tileEntity.isSpecialTile = true;
                    tileEntity.AddRange(tileData.ToChangeTileData().range);
					tileEntity.isTileChange = true;
				}
                break;
            default:
            break;
            }

            // Multicolor setup needs both a multicolor tile color and a list of colors from the
            // caller. Without that list, any existing multicolor component is left unchanged.
            if(tileData.color == TileColor.Multicolor)
            {
                if(multicolorData != null)
                {
                    TileMulticolorData multicolorTileData = DataManagerImpl.instance.GetMulticolorTileData(tileData.id);
                    // A tile id with no multicolor entry is treated as not destroyed on match.
                    bool destroyOnMatch = (multicolorTileData != null) ? multicolorTileData.destroyOnMatch : false;
                    tileEntity.ReplaceMulticolor(multicolorData, destroyOnMatch, string.Empty);
                }
            }
        }
    }
}
