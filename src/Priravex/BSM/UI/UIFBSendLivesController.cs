/*
 * Concrete app-request sender whose object id, title, description and data overrides all return
 * null, and SendRequests passes those nulls on.
 */
namespace Priravex.BSM.UI
{
	using UnityEngine;
	using Priravex.Common.UI;

	public class UIFBSendLivesController : UIFBSendAppRequestController
	{
		protected override string getData ()
		{
			return null;
		}

		protected override string getDescription ()
		{
			return null;
		}

		protected override string getObjectId ()
		{
			return null;
		}

		protected override string getTitle ()
		{
			return null;
		}
	}

}
