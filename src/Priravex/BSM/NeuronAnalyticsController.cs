/*
 * Initializes the GGNeuron singleton for the DeltaDNA platform, passing the user ID held by the
 * DeltaDNA SDK.
 */
using ElmeNex.Neuron;
using UnityEngine;


namespace Priravex.BSM
{
	public class NeuronAnalyticsController : IAnalyticsController
	{
		public NeuronAnalyticsController()
		{
		}

		public void Init()
		{
			ElmeNex.Utils.Singleton<GGNeuron>.Instance.Initialize(AnalyticsPlatform.DeltaDNA, DeltaDNA.Singleton<DeltaDNA.DDNA>.Instance.UserID, null);
		}
	}
}
