using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Loading and home tips from the Tip rows.
	/// </summary>
	public class TipManagerImpl : Manager
	{
		public static TipManagerImpl instance { get { return Singleton<TipManagerImpl>.instance; } }

		public List<TipData> GetAllTips()
		{
			return Singleton<DataManagerImpl>.instance.GetTips();
		}
	}
}
