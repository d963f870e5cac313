/*
 * Handles aim-cancel commands by hiding every section of the shooter's attached aim and the aim
 * helper, then consuming and destroying each command.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using UnityEngine.Assertions;
using TelleFen;

namespace TelleFen
{
    public sealed class ShooterAimCancelSystem : ReactiveSystem<GameEntity>
    {
        #region private fields
        private readonly GameContext _context;
        #endregion


        #region constructor
        public ShooterAimCancelSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion

        #region ReactiveSystem methods
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterAimCancel.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                // Every command only hides; this system never shows the aim.
                showAim(false);
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// The aim entity is read from the shooter's Attached component. With none, a warning is
        /// logged and only the helper is affected. The helper's visibility is set directly here,
        /// without the helperEnable check that the helper update system applies.
        /// </summary>
        private void showAim(bool show)
        {
            GameEntity aimEntity = getAimEntity();
            if (aimEntity != null)
            {
                List<GameEntity> sections = aimEntity.aimSections.sections;
                foreach (GameEntity section in sections)
                {
                    section.isVisible = show;
                }
            }
            else 
            {
                Debug.LogWarning("[" + this.GetType().Name + "] NULL Aim entity.");
            }

            // show or hide the helper as well
            GameEntity helperEntity = getAimHelperEntity();
            if (helperEntity != null)
            {
                helperEntity.isVisible = show;
            }
        }

        private GameEntity getAimHelperEntity()
        {
            GameEntity retValue = _context.aimHelperEntity; 
            return retValue;
        }

        private GameEntity getAimEntity()
        {
            // Returns null when the shooter has no Attached component. The attached entity is
            // expected to carry AimSections.
            GameEntity retValue = _context.shooterEntity.hasAttached ? _context.shooterEntity.attached.entity : null;
            return retValue;
        }
        #endregion
    }
}
