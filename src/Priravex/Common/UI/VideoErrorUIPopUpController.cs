/*
 * Offers a retry or a plain continue for a video reward looked up by string id. InitControllers
 * shows exactly one of the two buttons, depending on whether that reward can still be shown. Retry
 * raises a static event, closes the popup and asks the video reward manager to show the double
 * reward.
 */
using UnityEngine;
using Priravex.BSM;
using UnityEngine.UI;
using System;

namespace Priravex.Common.UI
{
	public class VideoErrorUIPopUpController : UIPopUpController
	{
		#region Events
		public static Action OnRetryShowVideoReward;
		#endregion

		#region Fields
		protected VideoRewardData _data;
		public Transform retryButton;
		public Transform continueButton;
		#endregion
		#region Unity & Popup Life Cycle

		protected override void OnEnable ()
		{
			base.OnEnable ();
			PlayShowSoundFx (false);
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();

			// A null _data counts as not retryable, so only the continue button is shown.
			bool canRetry = _data!=null && Singleton<VideoRewardManagerImpl> .instance.CanShowVideoReward (_data);

			if (retryButton != null) {
				retryButton.gameObject.SetActive (canRetry);
			}

			if (continueButton != null) {
				continueButton.gameObject.SetActive (!canRetry);
			}
		}
		protected override void CloseActions ()
		{
			PlayCloseSoundFx ();
			base.CloseActions ();
		}

		#endregion
		#region Methods
		protected override void setData (object data)
		{
			// data must be a string or null; any other type throws InvalidCastException on the
			// cast.
			_data =  Singleton<DataManagerImpl>.instance.GetVideoRewardData((string)data);
		}

		public void Continue ()
		{
			Close(false);

		}

		public void Retry ()
		{
			// With no reward data, Retry does nothing and the popup stays open.
			if (_data != null) {
				if (OnRetryShowVideoReward != null) {
					OnRetryShowVideoReward ();
				}



				Close (false);
				Singleton<VideoRewardManagerImpl>.instance.ShowDoubleVideoReward (_data);
			}
		}


		#endregion


	}
}
