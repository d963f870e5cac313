/*
 * Shows a daily-challenge entry with a free-play indicator, one chest icon per streak step and a
 * countdown, and raises the static OnChallengePlay event when played. Init builds the chest icons
 * through SetState and then calls Refresh, which schedules itself again every second.
 */
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI 
{	
	public class ChallengeUIController : UIController 
	{
		public static event Action OnChallengePlay;

		public TextMeshProUGUI tittleText;
		public GameObject chestRewardImage;
		public TimerUIController nextFreeTryTime;
		public GameObject indicator;
		public Transform chestContent;

		protected DailyChallengeConfigData _configData;

		public override void Init (bool forceInit = false)
		{
			base.Init (forceInit);

			nextFreeTryTime.Init(true);
			SetState();
			Refresh();
		}

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="data">Data.</param>
		public void SetData(DailyChallengeConfigData data)
		{
			_configData = data;
		}

		protected void SetState()
		{
			if (_configData != null)
			{
				if (indicator != null)
				{
					indicator.SetActive(DailyChallengeManagerImpl.instance.isDailyChallengeAvailable() && DailyChallengeManagerImpl.instance.HasFreePlay());
				}

				if (_configData.streaks != null && _configData.streaks.Count > 0)
				{
					CleanChestContent();
					for (int i = 0; i < _configData.streaks.Count; i++)
					{
						// Each streak gets its own clone of the chestRewardImage template. Clones
						// are activated explicitly so they show even if the template is hidden;
						// three streaks give three icons.
						GameObject goAux = Instantiate(chestRewardImage, chestContent);
						goAux.SetActive(true);
					}
				}
			}
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (_configData != null)
			{
				nextFreeTryTime.SetData(0);
				nextFreeTryTime.Refresh();
			}
			// Each Refresh schedules another one a second later through RefreshCoroutine, so once
			// started the entry keeps refreshing about once a second.
			StartCoroutine(RefreshCoroutine(1));
		}

		protected void CleanChestContent()
		{
			if(chestContent != null && chestContent.childCount > 0) 
			{
				// The loop runs childCount times and always destroys child 0. DestroyImmediate
				// removes it at once, so the next child moves to index 0.
				for (int i = chestContent.childCount; i > 0; --i)
				{
					DestroyImmediate(chestContent.GetChild(0).gameObject);
				}
			}
		}

		protected IEnumerator RefreshCoroutine(float refreshRateInSeconds) 
		{
			yield return new WaitForSeconds(refreshRateInSeconds);
			Refresh();
		}

		public void Play()
		{
			if(OnChallengePlay != null)
			{
				OnChallengePlay ();
			}
		}
	}
}
