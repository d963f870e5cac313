/*
 * Presents a free power-up. It looks up the power-up data by the id set in the inspector or passed
 * as a string to setData, and fills in the localized name, description and thumbnail on each init.
 * While enabled, it listens for a power-up being activated; that finishes the current game-state
 * phase and closes the popup. Showing the popup turns off game-state input.
 */
using TelleFen;
using Priravex.BSM;
using Priravex.BSM.UI;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Priravex.Common.UI {
	public class FreePowerUpUIPopUpController : UIPopUpController {

		public string powerUpId;
		public TextMeshProUGUI titleText;
		public Image powerUpImage;
		public TextMeshProUGUI descriptionText;

		protected PowerUpData _powerUpData;

		protected override void OnEnable()
		{
			base.OnEnable();
			PowerUpUIController.OnActivatePowerUp += PowerUpUIController_OnActivatePowerUp;
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			PowerUpUIController.OnActivatePowerUp -= PowerUpUIController_OnActivatePowerUp;
		}

		protected override void LoadData()
		{
			base.LoadData();
			// With an empty id, _powerUpData keeps its previous value; if that is null,
			// ConfigurePopUp sets nothing.
			if (!string.IsNullOrEmpty(powerUpId))
			{
				_powerUpData = Singleton<PowerUpManagerImpl>.instance.GetPowerUpData(powerUpId);
			}
		}

		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			ConfigurePopUp();
		}

		protected override void ShowActions()
		{
			base.ShowActions();
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}

		protected override void setData(object data)
		{
			// Data that is not a string is ignored, keeping the current id.
			if (data != null && data is string)
			{
				powerUpId = (string)data;
			}
		}

		protected void ConfigurePopUp() {			
			if(_powerUpData != null) {
				if (titleText != null) {
					titleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_powerUpData.name);
				}
				if (descriptionText != null)
				{
					descriptionText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_powerUpData.description);
				}				
				if (powerUpImage != null) {
					powerUpImage.overrideSprite = Singleton<SpriteProviderImpl>.instance.GetThumbnail(_powerUpData.thumbnail);
				}
			}
		}

		protected void PowerUpUIController_OnActivatePowerUp()
		{
			Contexts.sharedInstance.gameState.CreatePhaseFinishCommand(Contexts.sharedInstance.gameState.currentPhase.entity);
			Close();
		}
	}
}
