using System;

namespace Priravex.BSM
{
	/// <summary>
	/// A Facebook user (the local player or a friend) as FacebookManager reads it from the Graph API.
	/// </summary>
	[Serializable]
	public class FBUser
	{
		public string id;
		public string name;
		public string firstName;
	}
}
