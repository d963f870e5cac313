using System;
using System.Collections;
using UnityEngine;
using TMPro;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Shows the stars won and flies them to the star mission chest; OnStarsArrived tells the chest to
	/// count them.
	/// </summary>
	public class AddStarsUIPopUpController : UIPopUpController
	{
		public static event Action OnStarsArrived;

		public TextMeshProUGUI starsText;
		public string starsTriggerName = "stars";
		public float starsArriveDelay = 1f;

		protected int _stars;
		protected bool _sent;

		protected override void setData(object data)
		{
			if (data is int)
			{
				_stars = (int)data;
			}
		}

		protected override void ShowActions()
		{
			PlayShowSoundFx(false);

			base.ShowActions();

			_sent = false;

			if (starsText != null)
			{
				starsText.text = _stars > 0 ? "+" + _stars : string.Empty;
			}

			StartCoroutine(sendStarsCoroutine());
		}

		/// <summary>
		/// Button handler: sends the stars at once instead of waiting for the animation.
		/// </summary>
		public void Continue()
		{
			StopAllCoroutines();
			sendStars();
		}

		protected IEnumerator sendStarsCoroutine()
		{
			if (animator != null && !string.IsNullOrEmpty(starsTriggerName))
			{
				animator.enabled = true;
				animator.SetTrigger(starsTriggerName);
			}

			yield return new WaitForSeconds(starsArriveDelay);

			sendStars();
		}

		/// <summary>
		/// Closes and raises OnStarsArrived once per show.
		/// </summary>
		protected void sendStars()
		{
			if (_sent)
				return;

			_sent = true;
			Close(false);
			notifyStarsArrived();
		}

		protected virtual void notifyStarsArrived()
		{
			if (OnStarsArrived != null)
			{
				OnStarsArrived();
			}
		}
	}
}
