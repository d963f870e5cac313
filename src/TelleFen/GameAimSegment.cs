/*
 * Colours one aim segment's renderers after the colour stored in its entity's Segment component,
 * using a table set on the prefab that maps tile colours to display colours. Materials are
 * gathered once in Awake. The colour is applied when the object is enabled, or otherwise on the
 * first frame its position changes while the entity has a segment; after that, colorSet stops
 * further checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public class GameAimSegment : UnityViewController
    {
        #region public

        [Serializable]
        public class AimSegmentColor
        {
            public TileColor tileColor;
            public Color color;
        }

        public List<AimSegmentColor> colors;

        #endregion


        #region protected

        protected List<Material> _materials;
        protected Vector3 _lastPosition;
        protected bool colorSet;

        #endregion
        

        #region MonoBehaviour Methods

        private void Awake()
        {
            this._materials = new List<Material>();

            Renderer[] renderers = this.GetComponentsInChildren<Renderer>();
            foreach (Renderer render in renderers)
            {
                // Renderer.material gives each renderer its own material instance, so recolouring
                // this segment leaves other objects that share the asset untouched.
                this._materials.Add(render.material);
            }
        }

        private void OnEnable()
        {
            if (this.Entity != null)
            {
                GameEntity entity = (GameEntity)this.Entity;
                if (entity.hasSegment)
                {
                    this.ChangeColor(entity.segment.color);
                    this.colorSet = true;
                }
            }
        }

        private void Update()
        {
            if (!this.colorSet)
            {
                Vector3 current = this.transform.position;
                // Until the colour is set, the entity is checked only on frames where the position
                // differs from the last one seen.
                if (this._lastPosition != current)
                {
                    this._lastPosition = current;
                    if (this.Entity != null)
                    {
                        GameEntity entity = (GameEntity)this.Entity;
                        if (entity.hasSegment)
                        {
                            this.ChangeColor(entity.segment.color);
                            this.colorSet = true;
                        }
                    }
                }
            }
        }

        #endregion


        #region public methods

        public void ChangeColor(TileColor tileColor)
        {
            Color color = getColor(tileColor);
            foreach (Material material in this._materials)
            {
                if (material != null)
                {
                    material.color = color;
                }
            }
        }
        #endregion


        #region Protected Methods

        protected Color getColor(TileColor tileColor)
        {
            // White is returned when the table is empty or has no entry for the colour. Otherwise
            // the first matching entry wins.
            Color retValue = Color.white;

            if (this.colors != null && this.colors.Count > 0)
            {
                foreach (AimSegmentColor _colorScheme in this.colors)
                {
                    if (_colorScheme != null && _colorScheme.tileColor == tileColor)
                    {
                        retValue = _colorScheme.color;
                        break;
                    }
                }
            }
            return retValue;
        }
        #endregion
    }
}
