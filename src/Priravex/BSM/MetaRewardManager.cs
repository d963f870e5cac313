/*
 * Derives from the singleton base typed on the reward manager implementation and adds nothing.
 */
using UnityEngine;

namespace Priravex.BSM {
	public class MetaRewardManager : Singleton<MetaRewardManagerImpl> {
		public MetaRewardManager() {
		
		}
	}
}
