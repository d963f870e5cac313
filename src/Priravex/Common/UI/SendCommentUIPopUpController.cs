/*
 * Rating pop-up that keeps a star count from setData and a typed comment, and grants a reward once
 * it is hidden after a send. SendEmail tracks the rating, clears the ask-for-rate flag and sets
 * rated before closing. changeVisibility then looks up the product with rewardId, applies its
 * reward and shows pop-up 29.
 */
using Priravex.BSM;
using Priravex.Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Priravex.Common.UI {
	public class SendCommentUIPopUpController : UIPopUpController {
		private const string rewardId = "pr_rateApp";
		public InputField inputField;

		protected int _stars;
		protected string _comment;
		protected bool rated;

		public override void Close (bool clearQueue = false){
			PlayCloseSoundFx ();

			base.Close(clearQueue);
		}

		protected override void ShowActions () {
			PlayShowSoundFx (false);
			
			base.ShowActions ();

			inputField.onEndEdit.AddListener((a) => {
				SetCommentText(inputField);
			});
		}
		
		protected override void setData (object data) {
			// The data must be a boxed int; null or any other object makes this cast throw.
			_stars = (int)data;
		}

		protected override void changeVisibility(bool visible){
			base.changeVisibility (visible);

			// rated is cleared first so the reward path runs only once per send.
			if(!visible && rated){
				rated = false;
				ProductData data = DataManagerImpl.instance.GetProductData(rewardId);
				if(data != null){
					ProductRewardData reward = DataManagerImpl.instance.GetProductRewardData(data.id);
					if(reward != null){
						RewardManagerImpl.instance.ApplyReward(reward, true);
					}

					MetaRewardResultData rewardData = new MetaRewardResultData(data);
					PopUpManagerImpl.instance.ShowPopUp(29, rewardData, false, false, true);
				}
			}
		}

		public void SetCommentText(InputField input){
			if(input.text.Length > 0){
				_comment = input.text;
			}
		}

		public void SendEmail () {
			AnalyticsManagerImpl.instance.TrackRateApp (_comment, _stars);

			PlayerManagerImpl.instance.SetCurrentPlayerAskedForRate (false);
			
			rated = true;

			Close ();
		}
	}
}
