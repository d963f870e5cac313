/*
 * Offers to double a reward by watching a video. setData stores the VideoRewardData. ShowVideo
 * raises OnShowVideoReward, starts the double video reward and closes; DirectClose raises
 * OnDoubleRewardClosed and closes.
 */
using System;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class DoubleRewardUIPopUpController : UIPopUpController
    {
        /// <summary>
        /// Static hooks let other code react without a reference to this pop-up; they are null
        /// while nobody listens, hence the null checks before raising them.
        /// </summary>
        public static Action OnShowVideoReward;
        public static Action OnDoubleRewardClosed;

        protected VideoRewardData _data;

        protected override void ShowActions ()
        {
            PlayShowSoundFx (false);

            base.ShowActions ();
        }

        protected override void CloseActions ()
        {
            // Playing the sound in CloseActions makes it sound on every close path.
            PlayCloseSoundFx ();

            base.CloseActions ();
        }

        protected override void setData (object data)
        {
            _data = (VideoRewardData)data;
        }

        public void DirectClose ()
        {
            if (OnDoubleRewardClosed != null)
            {
                OnDoubleRewardClosed ();
            }
            Close (false);
        }

        public void ShowVideo ()
        {
            // Without data nothing happens and the pop-up stays open.
            if (_data != null)
            {
                if (OnShowVideoReward != null)
                {
                    OnShowVideoReward ();
                }
                Singleton<VideoRewardManagerImpl>.instance.ShowDoubleVideoReward (_data);
                Close (false);
            }
        }
    }
}
