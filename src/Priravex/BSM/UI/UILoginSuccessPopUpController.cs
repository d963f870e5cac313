/*
 * Message pop-up that, on close, raises OnLoginSuccessClosed when the active scene has build index
 * 0, and otherwise restarts CurrentMetaGameGameMode.
 */
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	using UnityEngine;

	public class UILoginSuccessPopUpController : MessageUIPopUpController
	{
		public static event System.Action OnLoginSuccessClosed;

		protected override void CloseActions ()
		{
			base.CloseActions ();

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex == 0) {
				if (OnLoginSuccessClosed != null) {
					OnLoginSuccessClosed ();
				}
			} else {
				Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.Restart ();
			}
		}
	}
}
