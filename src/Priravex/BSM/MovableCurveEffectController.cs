/*
 * Curve-motion effect whose start, target and colour come from SetData. When the effect starts, it
 * creates a trail under itself, applies the colour's destroy material if one is configured, and
 * then hands over to the base curve motion. SetData must be called before the effect starts,
 * because the position getters return the fields it sets.
 */
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Controlador de los efectos generales de los ingredientes que se mueven
    /// </summary>
    public class MovableCurveEffectController : CurveMotionEffectController
    {
        public TrailRenderer trailPrefab;

        /// <summary>
        /// Used only to pick the trail material.
        /// </summary>
        protected TileColor targetColor;

        protected override Vector3 getTargetPosition()
        {
            return targetPosition;
        }

        protected override Vector3 getStartingPosition()
        {
            return startingPosition;
        }

        protected override void startEffect(Vector3 targetPosition)
        {
            if (trailPrefab != null)
            {
                Material trailMaterial = null;
                var itemVisualConfigData = Singleton<DataManagerImpl>.instance.GetTileColorVisualConfigData(targetColor);
                if (itemVisualConfigData != null && !string.IsNullOrEmpty(itemVisualConfigData.destroyColorMaterialResourcePath))
                {
                    // Loaded from Resources each time the effect starts; if nothing is found, the
                    // trail keeps the prefab's own material.
                    trailMaterial = Resources.Load<Material>(itemVisualConfigData.destroyColorMaterialResourcePath);
                }
                // Parented to this object so the trail follows it along the curve.
                TrailRenderer _trail = Instantiate(trailPrefab, transform);
                if (trailMaterial != null && _trail != null)
                {
                    _trail.material = trailMaterial;
                }
            }

            // The base effect starts whether or not a trail was created.
            base.startEffect(targetPosition);
        }

        public void SetData(Vector3 start, Vector3 target, TileColor color)
        {
            startingPosition = start;
            targetPosition = target;
            this.targetColor = color;
        }
    }
}
