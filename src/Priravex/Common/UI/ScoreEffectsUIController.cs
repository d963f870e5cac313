/*
 * Spawns a floating score label for each destroyed tile that carries a score. Start registers this
 * component as a tile-destroy listener on a new entity in the shared game context. OnTileDestroy
 * then starts a coroutine that waits delay seconds, picks the prefab for the tile's color,
 * converts the tile's world position to viewport coordinates, and instantiates the label under
 * this transform, centred on that point through its anchors. Each label destroys itself after its
 * own timeToDestroy.
 */
using System.Collections;
using UnityEngine;
using TelleFen;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Implementation of <see cref="UIController"/> to
    /// show a score effect for each destroyed tile.
    /// </summary>
    public class ScoreEffectsUIController : UIController, ITileDestroyListener
    {
        /// <summary>
        /// Used for any tile color that has no prefab field of its own.
        /// </summary>
        public ScoreEffectUIController defaultEffectPrefab;
        public ScoreEffectUIController blueEffectPrefab;
        public ScoreEffectUIController greenEffectPrefab;
        public ScoreEffectUIController purpleEffectPrefab;
        public ScoreEffectUIController redEffectPrefab;
        public ScoreEffectUIController yellowEffectPrefab;
        /// <summary>
        /// Seconds to wait between a tile's destruction and the appearance of its label.
        /// </summary>
        public float delay;
        
        protected GameEntity _entity;

        public void OnTileDestroy(GameEntity entity, GameEntity tileEntity, bool withEffect)
        {
            if (tileEntity != null && tileEntity.hasTile && tileEntity.hasTileScore)
            {
                // The position is read now, before the delay. If the tile has no position
                // component, its view's position is used instead.
                StartCoroutine(CreateScoreEffect(tileEntity.tile.color, tileEntity.tileScore.amount, tileEntity.hasPosition ? tileEntity.position.value : tileEntity.view.instance.Position));
            }
        }

        void Start(){
            // Registration goes through an entity in the shared game context, not through
            // UIController event binding.
            _entity = Contexts.sharedInstance.game.CreateEntity();
            _entity.AddTileDestroyListener(this);
        }

        protected IEnumerator CreateScoreEffect(TileColor tileColor, float score, Vector3 worldPosition)
        {
            yield return new WaitForSeconds(delay);

            ScoreEffectUIController effect = GetEffectByColor(tileColor);
            Vector3 screenPosition = GetEffectScreenPosition(worldPosition);
            effect = Instantiate(effect, this.transform);
            RectTransform effectRectTransform = effect.GetComponent<RectTransform>();
            // Half of the prefab's anchor span, in normalized units. With anchors from 0.4 to 0.6
            // the offset is 0.1, so a tile at viewport (0.3, 0.7) gets anchors 0.2 to 0.4 by 0.6
            // to 0.8, keeping the prefab's anchor size.
            float offsetX = (effectRectTransform.anchorMax.x - effectRectTransform.anchorMin.x) / 2;
            float offsetY = (effectRectTransform.anchorMax.y - effectRectTransform.anchorMin.y) / 2;

            effectRectTransform.anchorMax = new Vector2(screenPosition.x + offsetX, screenPosition.y + offsetY);
            effectRectTransform.anchorMin = new Vector2(screenPosition.x - offsetX, screenPosition.y - offsetY);
            effect.SetData(score);
            // Init shows the score and schedules the label's own destruction.
            effect.Init(true);
        }

        protected ScoreEffectUIController GetEffectByColor(TileColor tileColor)
        {
            ScoreEffectUIController effect = defaultEffectPrefab;
            switch (tileColor)
            {
                case TileColor.Blue:
                    effect = blueEffectPrefab;
                    break;
                case TileColor.Green:
                    effect = greenEffectPrefab;
                    break;
                case TileColor.Purple:
                    effect = purpleEffectPrefab;
                    break;
                case TileColor.Red:
                    effect = redEffectPrefab;
                    break;
                case TileColor.Yellow:
                    effect = yellowEffectPrefab;
                    break;

            }
            return effect;

        }

        protected Vector3 GetEffectScreenPosition(Vector3 worldPosition)
        {
            Vector3 screenPosition = Vector3.zero;
            // Viewport coordinates run from 0 to 1 across Camera.main's view, the same units as
            // anchors. The z value holds depth and is not used.
            screenPosition = Camera.main.WorldToViewportPoint(worldPosition);
            return screenPosition;
        }
    }
}
