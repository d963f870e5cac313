/*
 * Keeps one PowerUpUIController slot per entry of the list given to SetData, placed under
 * container or else under this transform. InitControllers destroys the old slots and builds new
 * ones. Refresh only redraws the slots that exist, and it also runs when any slot activates a
 * power-up and when the player manager reports a power-up change.
 */
using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// HUD list of the player's power-ups, one slot each. Init rebuilds the slots from the data;
	/// Refresh redraws them, also when the player's power-ups change (one used up).
	/// </summary>
	public class PowerUpListUIController : UIController
	{
		public PowerUpUIController powerUpPrefab;
		public Transform container;

		protected List<PlayerPowerUpData> _data;
		protected List<PowerUpUIController> _slots = new List<PowerUpUIController>();

		protected override void BindEvents()
		{
			base.BindEvents();
			// OnActivatePowerUp is static, so activating a power-up in any slot redraws every slot
			// of this list.
			PowerUpUIController.OnActivatePowerUp += Refresh;
			PlayerManagerImpl.OnPowerUpDataChanged += PlayerManagerImpl_OnPowerUpDataChanged;
		}

		protected override void UnBindEvents()
		{
			PowerUpUIController.OnActivatePowerUp -= Refresh;
			PlayerManagerImpl.OnPowerUpDataChanged -= PlayerManagerImpl_OnPowerUpDataChanged;
			base.UnBindEvents();
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			// Old slots are destroyed first, so a second init does not leave duplicates. Null
			// entries are skipped in case a slot was already destroyed.
			foreach (PowerUpUIController slot in _slots)
			{
				if (slot != null)
					Destroy(slot.gameObject);
			}
			_slots.Clear();

			if (_data != null && powerUpPrefab != null)
			{
				foreach (PlayerPowerUpData powerUp in _data)
				{
					PowerUpUIController slot = Instantiate(powerUpPrefab, container != null ? container : transform);
					slot.transform.localScale = Vector3.one;
					slot.SetData(powerUp);
					slot.Init(true);
					_slots.Add(slot);
				}
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			foreach (PowerUpUIController slot in _slots)
			{
				if (slot != null)
					slot.Refresh();
			}
		}

		public void SetData(List<PlayerPowerUpData> data)
		{
			_data = data;
		}

		/// <summary>
		/// The changed power-up is not used; every slot is redrawn.
		/// </summary>
		protected void PlayerManagerImpl_OnPowerUpDataChanged(PlayerPowerUpData powerUp)
		{
			Refresh();
		}
	}
}
