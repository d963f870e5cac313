/*
 * Language picker pop-up: it reads the current player's settings and seeds the language list with
 * the stored language.
 */
using UnityEngine;
using Priravex.BSM;
using Priravex.BSM.UI;

namespace Priravex.Common.UI
{
	public class LanguageSelectionUIPopUpController : UIPopUpController 
	{
		protected PlayerSettingsData playerSettingsData;
		public LanguageListUIController languageListUIController;

		protected override void ShowActions()
		{
			PlayShowSoundFx(false);
			base.ShowActions();
			// Re-initializes on every show, so the list reflects the language saved at that
			// moment.
			Init(true, false);
		}

		protected override void LoadControllers()
		{
			base.LoadControllers();
			playerSettingsData = PlayerManagerImpl.instance.GetCurrentPlayerSettings();
		}

		protected override void InitControllers()
		{
			base.InitControllers();
			if (languageListUIController != null && playerSettingsData != null)
			{
				languageListUIController.SetData(playerSettingsData.language);
				languageListUIController.Init(true);
			}
		}

		public override void Close(bool clearQueue = false)
		{
			PlayCloseSoundFx();
			base.Close(clearQueue);
		}

		protected override void setData(object data)
		{
		}
	}
}
