/*
 * Whenever the view's world position changes, this hides the view above a cutoff line and, near
 * that line, can push it along Z and scale it. Distances are measured up from -anticipation, and
 * the view shows at or below -anticipation + maxVisibleDistance. StartVisibleEffect supplies the
 * view that Update reads.
 */
using UnityEngine;

namespace TelleFen
{
	public class TileVisibleEffectController : MonoBehaviour, IVisibleEffectController
	{
		[Header("Visibility")]
		public float anticipation = 2f;
		public float maxVisibleDistance = 1f;

        public bool applyVerticalMovement;
		[Header("Vertical Movement")]
		public float maxVerticalMovementDistace = 1f;
		public float verticalMovementAmplitude = 2f;

		[Header("Scale")]
		public bool applyScaleEffect;
		public float maxScaleDistance;

		protected Transform view;

		protected Vector3 initialScale;
		protected Vector3 lastPosition;

		protected bool applyVisibility;
		protected bool updateVerticalMovement;

		/// <summary>
		/// Overrides the scale that the shrink works from; StartVisibleEffect replaces it with the
		/// view's current scale.
		/// </summary>
		public void setInitialScale(Vector3 newScale)
		{
			initialScale = newScale;
		}

		public void StartVisibleEffect(Transform mainView)
		{
			view = mainView;
			initialScale = view.localScale;

			applyVisibility = true;
		}

		private void Update()
		{
			Vector3 position = view.position;

			// Work is skipped while the view has not moved; lastPosition starts at zero, so a view
			// sitting at the origin is not processed until it moves.
			if (lastPosition != position)
			{
				lastPosition = position;

				float positionY = position.y;
				float anticipationPos = -anticipation;
				// With visibility off, every position counts as visible, so the movement and scale
				// effects still apply.
				bool visible = !applyVisibility || positionY <= anticipationPos + maxVisibleDistance;

				if (applyVisibility)
				{
					view.gameObject.SetActive(visible);
				}

				if (visible)
				{
					bool checkVerticalMovement = positionY <= anticipationPos + maxVerticalMovementDistace;
					if (checkVerticalMovement && applyVerticalMovement && positionY >= anticipationPos)
					{
						updateVerticalMovement = true;
						// The Z offset rises linearly from 0 at -anticipation to
						// verticalMovementAmplitude at the movement limit; with the defaults and y
						// = -1.5, Z = 2 * 0.5 / 1 = 1.
						float effectZOffset = verticalMovementAmplitude * (positionY - anticipationPos) / maxVerticalMovementDistace;
						view.position = new Vector3(lastPosition.x, lastPosition.y, effectZOffset);
                    }
					else if (updateVerticalMovement)
					{
                        // After the view leaves the band, Z is reset to 0 only once.
                        updateVerticalMovement = false;
						view.position = new Vector3(lastPosition.x, lastPosition.y, 0f);
                    }

					if (applyScaleEffect)
					{
						bool checkScaleEffect = positionY <= anticipationPos + maxScaleDistance;
						if (checkScaleEffect && positionY >= anticipationPos)
						{
							// The scale shrinks linearly from full at -anticipation to zero at
							// -anticipation + maxScaleDistance; with a distance of 1 and y =
							// -1.75, it is 75% of initialScale.
							view.localScale = initialScale * (1f - (positionY - anticipationPos) / maxScaleDistance);
						}
						else
						{
							// Below -anticipation the full scale is kept; above the scale band the
							// scale is zero.
							view.localScale = checkScaleEffect ? initialScale : Vector3.zero;
						}
					}
				}
			}
		}
	}
}
