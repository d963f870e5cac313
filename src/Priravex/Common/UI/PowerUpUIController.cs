using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// One power-up slot of the HUD: its icon, the amount the player owns, and the button that
	/// activates it on the shooter.
	/// </summary>
	public class PowerUpUIController : UIController
	{
		public static event Action OnActivatePowerUp;

		public Image powerUpImage;
		public TextMeshProUGUI amountText;
		public Button activateButton;

		protected PlayerPowerUpData _data;

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (_data == null)
				return;

			if (powerUpImage != null)
			{
				powerUpImage.overrideSprite = _data.locked ? Singleton<PowerUpManagerImpl>.instance.GetPowerUpLockedSprite(_data.powerUpId) : Singleton<PowerUpManagerImpl>.instance.GetPowerUpSprite(_data.powerUpId);
			}

			if (amountText != null)
			{
				amountText.text = _data.locked ? string.Empty : _data.amount.ToString();
			}

			if (activateButton != null)
			{
				activateButton.interactable = canActivate();
			}
		}

		public void SetData(PlayerPowerUpData data)
		{
			_data = data;
		}

		/// <summary>
		/// Button handler: asks the gameplay to load the power-up into the shooter. The amount is
		/// taken from the player once the power-up tile is used.
		/// </summary>
		public void ActivatePowerUp()
		{
			if (!canActivate())
				return;

			Contexts.sharedInstance.game.CreateEntity().AddPowerUpActivate(_data.powerUpId);

			if (OnActivatePowerUp != null)
			{
				OnActivatePowerUp();
			}
		}

		protected bool canActivate()
		{
			return _data != null && !_data.locked && _data.amount > 0;
		}
	}
}
