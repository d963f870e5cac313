namespace Priravex.BSM.UI
{
	using System;
	using TMPro;
	using TelleFen;
	using Priravex.Common.UI;

	/// <summary>
	/// Summary of one saved game for the sync choice: level reached, coins and save date.
	/// </summary>
	public class PlayerDataUIController : UIController
	{
		public TextMeshProUGUI levelText;
		public TextMeshProUGUI softCoinsText;
		public TextMeshProUGUI hardCoinsText;
		public TextMeshProUGUI dateText;

		protected PlayerData _data;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (_data == null)
				return;

			if (levelText != null && _data.progression != null) {
				levelText.text = LevelManagerImpl.instance.GetLevelName (_data.progression.currentLevelId);
			}

			if (_data.economy != null) {
				if (softCoinsText != null)
					softCoinsText.text = _data.economy.softCoins.ToString ();
				if (hardCoinsText != null)
					hardCoinsText.text = _data.economy.hardCoins.ToString ();
			}

			if (dateText != null) {
				// updateTimestamp holds DateTime ticks; 0 means never saved.
				dateText.text = _data.updateTimestamp > 0 ? new DateTime (_data.updateTimestamp).ToString ("g") : string.Empty;
			}
		}

		public void SetData(PlayerData data){
			_data = data;
		}
	}
}
