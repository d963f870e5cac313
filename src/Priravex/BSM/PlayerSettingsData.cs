/*
 * Serializable player settings; music and sound start out enabled.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerSettingsData
	{
		public bool musicEnabled = true;
		public bool soundEnabled = true;
		public string language;
	}
}
