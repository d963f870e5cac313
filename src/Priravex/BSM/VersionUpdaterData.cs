using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The asset "Updater/VersionUpdater": one entry per game version, with the controller that migrates a
/// saved profile to it.
/// </summary>
[CreateAssetMenu(fileName = "VersionUpdater", menuName = "Updater/VersionUpdater")]
public class VersionUpdaterData : ScriptableObject
{
	[Serializable]
	public class UpdaterData
	{
		public string versionId;
		public bool enabled;
		public bool controlVersion;
		public Priravex.BSM.BaseUpdaterController updaterController;
		public List<string> upgradeCompatibleWith;
		public List<string> downgradeCompatibleWith;
		public bool needWhatsNew;
		public string whatsNew;

		public Version GetVersion()
		{
			return new Version(versionId);
		}
	}

	public List<UpdaterData> data;
}
