/*
 * Derives from Singleton<RewardManagerImpl> and adds only an empty constructor.
 */
using Priravex;

namespace Priravex.BSM
{
	public class RewardManager : Singleton<RewardManagerImpl> 
	{ 
		public RewardManager () : base() 
		{
		}
	}
}
