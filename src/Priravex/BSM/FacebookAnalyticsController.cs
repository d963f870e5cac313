/*
 * Analytics controller whose only setup step initializes the Facebook SDK.
 */
using UnityEngine;
using Facebook.Unity;

namespace Priravex.BSM
{
	public class FacebookAnalyticsController : IAnalyticsController
	{
		public FacebookAnalyticsController()
		{
		}

		public void Init()
		{
			FB.Init();
		}
	}
}
