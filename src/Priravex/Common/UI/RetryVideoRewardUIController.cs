/*
 * Shows the booster reward offered for watching a retry video and reacts when a video finishes.
 * SetData stores the reward data, and Refresh writes the first booster in the form "+1 name". Any
 * OnVideoRewardComplete from the video reward manager plays the out animation and, half a second
 * later, raises OnVideoCollected.
 */
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using Priravex.BSM;

using UnityEngine.Advertisements;

namespace Priravex.Common.UI
{
    public class RetryVideoRewardUIController : UIController
    {
		public static event System.Action OnVideoCollected;
		
		/// <summary>
		/// Filled with the amount and a booster name: for example, 1 and a booster named Hammer
		/// give "+1 Hammer".
		/// </summary>
		protected const string REWARD_TEXT_FORMAT = "+{0} {1}";
		public const string OUT_TRIGGER = "out";
		
		protected RetryVideoRewardData _data;
		public TextMeshProUGUI rewardText;
		public Animator animator;
		
		protected override void InitControllers()
		{
			base.InitControllers();
			Refresh();
		}
		
		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			
			if( animator == null ){
				// Falls back to an Animator on the same GameObject. If there is none, the out
				// trigger is skipped but the event is still raised after the delay.
				animator = GetComponent<Animator>();
			}
		}
		
		public override void Refresh()
		{
			base.Refresh();
			if( _data != null && rewardText != null){
				rewardText.text = getRewardText();
			}
		}
		
		protected override void BindEvents()
		{
			base.BindEvents();
			VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManager_OnVideoRewardComplete;
		}
		
		
		protected override void UnBindEvents()
		{
			base.UnBindEvents();
			VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManager_OnVideoRewardComplete;
		}

		//Return x1 + string of boosters.
		protected string getRewardText(){
			// Empty when there is no data or no boosters. Only the first booster is shown, and the
			// amount is always 1.
			return _data != null && _data.boosters != null && _data.boosters.Count > 0 ? string.Format(REWARD_TEXT_FORMAT, 1, _data.boosters[0]) : string.Empty;
		}
		
		public void SetData( RetryVideoRewardData data ){
			_data = data;
		}

		public void ClaimReward(){
		}

		protected IEnumerator ClaimCoroutine(float skipTime){
			if( animator != null ){
				animator.SetTrigger(OUT_TRIGGER);
			}
			yield return new WaitForSeconds(skipTime);
			if( OnVideoCollected != null ){
				OnVideoCollected();
			}
		}

		/// <summary>
		/// Reacts to every completed video reward, whatever its id.
		/// </summary>
		protected void VideoRewardManager_OnVideoRewardComplete (System.String videoRewardId)
		{
			StartCoroutine(ClaimCoroutine(0.5f));
		}
	}
}
