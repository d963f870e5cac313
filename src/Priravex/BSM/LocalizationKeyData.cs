/*
 * Key of a LocalizationKey row; only its name is kept.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class LocalizationKeyData
	{
		public string id;
	}
}
