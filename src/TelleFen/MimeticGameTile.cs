/*
 * View controller for a tile that takes on the color of a neighbouring match. When a nearby match
 * is reported, it works out that color, picks a normal tile id of it, keeps the id together with
 * the cell, and spawns the nearby-matched effect. When the nearby-matched state is removed, it
 * unsubscribes and switches the cell to the remembered tile. The two callbacks have to arrive in
 * that order, because ChangeMimeticToTile relies on newTileId and cellEntity, which only
 * ApplyMimeticActions sets.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
	public class MimeticGameTile : UnityViewController, INearbyMatchedListener, INearbyMatchedRemovedListener
	{
		public Transform mainView;

		/// <summary>
		/// Stays null until ApplyMimeticActions finds a matching tile id; ChangeMimeticToTile
		/// passes it on unchanged.
		/// </summary>
		protected string newTileId;
		protected GameEntity cellEntity;

		public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
		{
			base.InitializeView(contexts, entity);

			// The entity is stored cast to GameEntity so the listener registrations and later
			// methods can use its generated members.
			_entity = (GameEntity) entity;

			_entity.AddNearbyMatchedListener(this);
			_entity.AddNearbyMatchedRemovedListener(this);
		}

		#region Logic

		public void ApplyMimeticActions(GameEntity tile, GameEntity matchSourceTile, string sourceId)
		{
			if (!string.IsNullOrEmpty(sourceId))
			{
				TileData tileData = Singleton<DataManagerImpl>.instance.GetTileData(sourceId);
				if (tileData != null)
				{
					TileColor tileColor = tileData.color;
					// For a multicolor source, the color comes from the tile that caused the
					// match; if that tile is also multicolor, it falls back to the tile recorded
					// in its multicolor matchedBy. For example, a multicolor source matched by a
					// Red tile resolves to Red.
					if (tileColor == TileColor.Multicolor)
					{
						TileData matchSourceData = Contexts.sharedInstance.game.boardService.instance.GetTileData(matchSourceTile.tile.id);
						tileColor = matchSourceData != null ? matchSourceData.color : tileColor;

						if (tileColor == TileColor.Multicolor && matchSourceTile.hasMulticolor)
						{
							TileData matchedByData = Contexts.sharedInstance.game.boardService.instance.GetTileData(matchSourceTile.multicolor.matchedBy);
							tileColor = matchedByData != null ? matchedByData.color : tileColor;
						}
					}

					List<TileType> types = new List<TileType>
					{
						TileType.Normal
					};

					List<TileColor> colors = new List<TileColor>
					{
						tileColor
					};

					// Only the first returned id is used; a null or empty result leaves newTileId
					// and cellEntity as they were.
					List<string> tileIds = Singleton<BoardManagerImpl>.instance.GetTilesIds(types, colors);

					if (tileIds != null && tileIds.Count > 0)
					{
						newTileId = tileIds[0];
						cellEntity = tile.attached.entity;
					}
				}
			}
		}

		public void GenerateEffect(GameEntity entity)
		{
			if (_entity.hasTile && _entity.tile.effectConfig != null && !string.IsNullOrEmpty(_entity.tile.effectConfig.nearbyMatchedEffectId))
			{
				string effectId = _entity.tile.effectConfig.nearbyMatchedEffectId;

				GameEntity eff = _contexts.game.effectService.instance.CreateEffect(effectId, this.transform.position, this, true);

				if (eff != null)
				{
					if (eff.hasView)
					{
						if (eff.view.instance != null)
						{
							if (eff.hasParent)
							{
								// The existing parent link is dropped before the effect's view is
								// reparented under the matched entity's view.
								eff.RemoveParent();
							}

							// The scale is read before reparenting and written back afterwards, so
							// moving under the new parent leaves the effect's scale unchanged.
							Vector3 tempScale = eff.view.instance.Scale;

							eff.view.instance.SetViewParent(entity.view.instance);

							eff.view.instance.Scale = tempScale;
						}
					}
				}
			}
		}

		public void ChangeMimeticToTile()
		{
			_entity.RemoveNearbyMatchedListener(this);
			_entity.RemoveNearbyMatchedRemovedListener(this);

			// The loop stops at the first blocker layer; each golem layer overwrites the flag, so
			// the last golem before any blocker decides it, and a closed golem counts as blocking.
			bool hasBlocker = false;
			if (_entity.hasTileLayerList && _entity.tileLayerList.tileLayers != null && _entity.tileLayerList.tileLayers.Count > 0)
			{
				foreach (GameEntity layer in _entity.tileLayerList.tileLayers)
				{
					if (layer.isBlockerLayer)
					{
						hasBlocker = true;
						break;
					}

					if (layer.isGolemLayer)
					{
						hasBlocker = !layer.isGolemLayerOpen;
					}
				}
			}

			// The blocker result is the final SwitchTile argument; newTileId and cellEntity are
			// still null if no nearby match was handled first.
			Singleton<BoardManagerImpl>.instance.SwitchTile(newTileId, cellEntity, true, true, false, hasBlocker);
		}

		#endregion

		#region ListenerImplementations

		public void OnNearbyMatched(GameEntity entity, GameEntity matchSource, string source, int damage)
		{
			ApplyMimeticActions(entity, matchSource, source);
			GenerateEffect(entity);
		}

		public void OnNearbyMatchedRemoved(GameEntity entity)
		{
			ChangeMimeticToTile();
		}

        #endregion
    }
}
