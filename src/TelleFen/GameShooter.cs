/*
 * View for the shooter entity. InitializeView registers it as a listener for inventory, selection,
 * tile change, power-up and shot events on that entity, and each event drives either the tile
 * layout or an animator. Inventory and selection changes both re-parent every inventory tile into
 * fixed slots, so the displayed order follows the list order. A tile change on a consumed entity
 * plays the main animator's "change" trigger. Power-up activation plays "in", and a power-up
 * disable or a shot plays "out" on the power-up animator.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace TelleFen
{
    public class GameShooter : UnityViewController, IShooterInventoryListener, IShooterChangeTileListener, IPowerUpActivateListener, IPowerUpDisableListener, IShooterShootListener, ISelectedEntityListener
    {
        #region MonoBehaviour Methods

        /// <summary>
        /// Slot for the tile at inventory index 0.
        /// </summary>
        public UnityEngine.Transform MainTileTransform;

        /// <summary>
        /// Slots for later tiles: element i - 1 holds the tile at inventory index i.
        /// </summary>
        public UnityEngine.Transform[] SecondaryTileTransforms;

        public UnityEngine.Animator powerUpAnimator;

        private GameEntity shooterEntity;

        /// <summary>
        /// Read in InitializeView; it is enabled just before the "change" trigger fires.
        /// </summary>
        protected Animator _animator;

        public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
        {
            base.InitializeView(contexts, entity);

            shooterEntity = (GameEntity)entity;

            shooterEntity.AddShooterInventoryListener(this);
            shooterEntity.AddShooterChangeTileListener(this);
            shooterEntity.AddPowerUpActivateListener(this);
            shooterEntity.AddPowerUpDisableListener(this);
            shooterEntity.AddShooterShootListener(this);
            shooterEntity.AddSelectedEntityListener(this);

            this._animator = this.GetComponent<Animator>();
        }

        private void RepositionTiles()
        {
            if (this.shooterEntity != null && this.shooterEntity.shooterInventory != null && this.shooterEntity.shooterInventory.inventory != null && this.shooterEntity.shooterInventory.inventory.Count > 0)
            {

                // For example, with three tiles and two secondary slots, tile 0 goes under
                // MainTileTransform and tiles 1 and 2 go under slots 0 and 1. A tile beyond the
                // last slot keeps its current parent but is still reset to the local origin.
                for (int i = 0, count = this.shooterEntity.shooterInventory.inventory.Count; i < count; ++i)
                {
                    GameEntity tile = this.shooterEntity.shooterInventory.inventory[i];

                    // Tiles without a Position component are left where they are.
                    if (tile != null && tile.hasPosition)
                    {
                        if (i == 0)
                        {
                            ((UnityViewController)tile.view.instance).transform.SetParent(this.MainTileTransform);
                            ((UnityViewController)tile.view.instance).transform.localPosition = Vector3.zero;
                            tile.view.instance.Scale = Vector3.one;
                            tile.isSync = true;
                        }
                        else
                        {
                            if (this.SecondaryTileTransforms != null && this.SecondaryTileTransforms.Length >= i)
                            {
                                ((UnityViewController)tile.view.instance).transform.SetParent(this.SecondaryTileTransforms[i - 1]);
                            }
                            ((UnityViewController)tile.view.instance).transform.localPosition = Vector3.zero;
                            tile.view.instance.Scale = Vector3.one;
                            tile.isSync = true;
                        }
                    }
                }
            }
        }

        #endregion


        #region IShooterChangeTileListener members

        public void OnShooterChangeTile(GameEntity entity, GameEntity tile)
        {
            // In this code the animator is enabled only here, so the trigger plays only for a
            // consumed shooter entity.
            if (entity.isConsumed && this._animator != null)
            {
                this._animator.enabled = true;
                this._animator.SetTrigger("change");
            }
        }
        
        public void OnShooterInventory(GameEntity entity, List<GameEntity> inventory)
        {
            RepositionTiles();
        }

        public void OnSelectedEntity(GameEntity entity, GameEntity e)
        {
            RepositionTiles();
        }

        public void OnPowerUpActivate(GameEntity entity, string powerUpId)
        {
            if (this.powerUpAnimator != null)
            {
                this.powerUpAnimator.SetTrigger("in");
            }
            
        }

        public void OnPowerUpDisable(GameEntity entity, GameEntity powerUp)
        {
            if (this.powerUpAnimator != null)
            {
                this.powerUpAnimator.SetTrigger("out");
            }
        }

        public void OnShooterShoot(GameEntity entity, Vector3 position, GameEntity target)
        {
            if (this.powerUpAnimator != null)
            {
                this.powerUpAnimator.SetTrigger("out");
            }
        }

        #endregion 
    }
}
