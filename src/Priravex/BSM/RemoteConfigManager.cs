using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;
using Priravex.Common;
using TelleFen;
using System;
using UnityEngine.Networking;
#if UNITY_IOS || UNITY_IPHONE
using UnityEngine.iOS;
#endif
namespace Priravex.BSM
{
    public class RemoteConfigManager : Singleton<RemoteConfigManagerImpl> {
    }

    // Types

    [System.Serializable]
    public class RemoteVideoRewardConfigData : ICloneable
    {
        // VideoReward Config
        [JsonProperty(PropertyName = "eVR")]
        public VideoRewardConfigData videoRewardConfig;

        /// <summary>
        /// Constructor
        /// </summary>
        public RemoteVideoRewardConfigData()
        {
            this.videoRewardConfig = null;

        }

        #region IClonable interface Implementation

        /// <summary>
        /// Clone method that returns a deep copy of object 
        /// </summary>
        /// <returns>The cloned object</returns>
        public object Clone()
        {
            return new RemoteVideoRewardConfigData()
            {
                videoRewardConfig = this.videoRewardConfig != null ? (VideoRewardConfigData)this.videoRewardConfig.Clone() : null
            };
        }

        #endregion
    }

}
