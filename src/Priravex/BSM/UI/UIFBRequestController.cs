/*
 * Friend entry that also holds the app request it stands for. The request list sets this when it
 * builds each row.
 */
namespace Priravex.BSM.UI
{
	using UnityEngine;

	public class UIFBRequestController : UIFBFriendController
	{
		protected FBRequest _request;

		public FBRequest Request { 
			get{ return _request;} 
			set{ _request = value; }
		}

		public override void Refresh ()
		{
			base.Refresh ();
		}
	}
}
