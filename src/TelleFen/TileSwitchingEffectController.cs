/*
 * Animates a tile being switched to another tile id. SetSwitchEffectData records the view, entity,
 * amplitude, duration, target id and delay, and StartSwitchEffect starts Update's timeline
 * immediately or after the delay. Over the timeline, the view is pushed along Z by a curve, the
 * effect prefab appears at switchEffectPerc, and the board switch happens at switchPerc. At the
 * end, SwitchFinish restores the view, clears the entity's switch state and destroys this object;
 * the destroying flag ensures SwitchFinish runs only once.
 */
using UnityEngine;

namespace TelleFen
{
	public class TileSwitchingEffectController : MonoBehaviour, ISwitchingEffectController
	{
		public GameObject switchEffect;
		/// <summary>
		/// Both values are fractions of switchTime: with a switchTime of 2, the effect appears at
		/// 0.7 s and the tile switches at 1.0 s.
		/// </summary>
		public float switchPerc = 0.5f;
		public float switchEffectPerc = 0.35f;
		public float timeToDestroy = 1f;
		public AnimationCurve switchRebound;

		protected IViewController tileViewController;
		protected Transform view;
		protected Vector3 initialPosition;

		protected float currentSwitchTime;
		protected float switchTime = 2f;
		protected float switchAmplitude = 1f;

		protected bool canBeDestroyed;
		protected bool playSwitchEffect;

		protected GameEntity tileEntity;
		protected string newTileId;

		protected bool switched;
		protected bool effectShowed;
		protected bool destroying;

		protected float delay;

		protected GameObject effect;

		public void SetSwitchEffectData(Transform mainView, IViewController viewController, float amplitude, float time, string tileId, float delay)
		{
			view = mainView;
			tileViewController = viewController;
			initialPosition = view.localPosition;
			switchAmplitude = amplitude;
			switchTime = time;
			this.delay = delay;
			newTileId = tileId;

			currentSwitchTime = 0f;

			tileEntity = tileViewController != null && tileViewController.Entity != null ? (GameEntity)tileViewController.Entity : null;

			switched = false;
			effectShowed = false;
			destroying = false;
		}

		public void StartSwitchEffect()
		{
			if(delay <= 0f)
			{
				StartEffect();
			}
			else
			{
				// Invoke looks the method up by name, so renaming StartEffect would break the
				// delayed path.
				Invoke("StartEffect", delay);
			}
		}

		protected void StartEffect()
		{
			playSwitchEffect = true;
			canBeDestroyed = true;
		}

		public void SwitchTile()
		{
			// The switch goes ahead only while the entity still has its switch component, is not
			// destroyed, has health above zero, and a target id is set.
			if (tileEntity != null && tileEntity.hasSwitch && !tileEntity.isDestroyed && tileEntity.hasHealth && tileEntity.health.value > 0f && !string.IsNullOrEmpty(newTileId))
			{
				GameEntity cellEntity = tileEntity.hasAttached && tileEntity.attached.entity != null ? tileEntity.attached.entity : null;
				if (cellEntity != null)
				{
					if (effect != null)
					{
						effect.transform.SetParent(null); // setting the effect as root, avoiding switched
					}
					Singleton<BoardManagerImpl>.instance.SwitchTile(newTileId, cellEntity, true, true, false, false);
					if (effect != null)
					{
						effect.transform.SetParent(view); // Recovering parent.
					}
				}
			}
		}

		protected void instantiateFx()
		{
			if (switchEffect != null && !string.IsNullOrEmpty(newTileId))
			{
				effect = GameObject.Instantiate(switchEffect, view);
				effect.SetActive(true);
			}
		}

		private void Update()
		{
			// With a switchTime of zero or less, a started effect goes straight to SwitchFinish.
			if (playSwitchEffect && switchTime > 0f)
			{
				currentSwitchTime += Time.deltaTime;

				float percent = currentSwitchTime / switchTime;

				if (percent < 1f)
				{
					float delta = switchRebound.Evaluate(percent) * switchAmplitude;
					// The view moves toward negative Z by the curve value times the amplitude, and
					// this object follows it so the effect stays with the tile.
					view.localPosition = initialPosition + (Vector3.forward * -delta);
					this.transform.localPosition = view.localPosition; //moving tile effect

					if (percent >= switchEffectPerc && !effectShowed)
					{
						effectShowed = true;
						instantiateFx();
					}

					if (percent >= switchPerc && !switched)
					{
						switched = true;
						SwitchTile();
					}
				}
				else if(!destroying)
				{
					destroying = true;
					SwitchFinish();
				}
			}
			else if(canBeDestroyed && !destroying)
			{
				destroying = true;
				SwitchFinish();
			}
		}

		/// <summary>
		/// Clears the switch component and the not-ready flag so the tile can be used again. This
		/// skips whatever the tile no longer has.
		/// </summary>
		protected void SwitchFinish()
		{
			if (view != null)
			{
				// Puts the view back at the position recorded in SetSwitchEffectData, undoing the
				// Z push.
				view.localPosition = initialPosition;
			}
			if (tileEntity != null)
			{
				if (tileEntity.hasSwitch)
				{
					tileEntity.RemoveSwitch();
				}
				tileEntity.isNotReady = false;
			}
			Destroy(this.gameObject);
		}
	}
}
