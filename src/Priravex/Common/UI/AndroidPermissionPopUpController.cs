using UnityEngine;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Splash screen panel asking for the storage permission; the spinner shows while the request
	/// is pending.
	/// </summary>
	public class AndroidPermissionPopUpController : UIController
	{
		public GameObject spinner;
		public GameObject requestButton;

		public void ShowSpinner(bool show)
		{
			if (spinner != null)
				spinner.SetActive(show);

			if (requestButton != null)
				requestButton.SetActive(!show);
		}
	}
}
