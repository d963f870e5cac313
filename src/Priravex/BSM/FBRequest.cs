using System;

namespace Priravex.BSM
{
	/// <summary>
	/// An app request received on Facebook, with the user who sent it.
	/// </summary>
	[Serializable]
	public class FBRequest
	{
		public string id;
		public string actionType;
		public string objectType;
		public FBUser user;
	}
}
