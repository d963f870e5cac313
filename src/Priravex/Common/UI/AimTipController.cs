using System.Collections;
using UnityEngine;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Aim hint of the first levels: the tip appears after a delay and stays until cancelled.
	/// Cancel also lets the next Init show it again.
	/// </summary>
	public class AimTipController : UIController
	{
		public GameObject tip;
		public float showDelay = 2f;

		protected override void InitControllers()
		{
			base.InitControllers();

			if (tip != null)
				tip.SetActive(false);

			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(showTipCoroutine());
			}
		}

		public void Cancel()
		{
			StopAllCoroutines();

			if (tip != null)
				tip.SetActive(false);

			IsInitialized = false;
		}

		protected IEnumerator showTipCoroutine()
		{
			yield return new WaitForSeconds(showDelay);

			if (tip != null)
				tip.SetActive(true);
		}
	}
}
