using TelleFen;
using Priravex.BSM.Editor;
using ZalvaNex;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// Mission definition with its tiers. Defaults are empty strings and an empty tier list rather
	/// than null.
	/// </summary>
	[System.Serializable]
	public class MetaMissionData : IEnumeration
	{
		public string id;
		public string categoryId;
		/// <summary>
		/// False by default, so a mission cannot be the first mission unless its data sets this.
		/// </summary>
		public bool canBeInitial; // If true, can be the 1st mission.
		public string levelToUnlock;
		public List<MissionTierData> missionTiers;

		/// <summary>
		/// Initializes an empty new instance of <see cref="MetaMissionData"/>.
		/// </summary>
		public MetaMissionData()
		{
			id = string.Empty;
			categoryId = string.Empty;
			levelToUnlock = string.Empty;
			canBeInitial = false;
			missionTiers = new List<MissionTierData>();
		}

		// IEnumeration implementation
		/// <summary>
		/// Gets all the class ids.
		/// Each id is (or must be) associated with a file with its configurations.
		/// </summary>
		/// <returns>The class ids.</returns>
		public string[] getItemIds() 
		{
			return EditorHelper.getMissionIds();
		}
	}
}
