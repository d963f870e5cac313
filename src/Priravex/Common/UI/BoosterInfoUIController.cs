/*
 * Displays one booster's thumbnail, localized title and description, looked up by boosterId in
 * LoadData, and deactivates its own GameObject when no booster data was found.
 */
using UnityEngine;
using TMPro;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI 
{
	public class BoosterInfoUIController : UIController 
	{
		protected BoosterData _boosterData;

		public string boosterId;
		public ThumbnailUIController thumbnailController;
		public TextMeshProUGUI titleText;
		public TextMeshProUGUI descriptionText;

		protected override void LoadData()
		{
			base.LoadData();

			if (!string.IsNullOrEmpty(boosterId))
			{
				// An empty boosterId skips the lookup and leaves _boosterData null, so Refresh
				// hides the entry.
				_boosterData =  BoosterManagerImpl.instance.GetBoosterData(boosterId);
			}
		}

		protected override void InitControllers ()
		{
			base.InitControllers();

			Refresh();
		}
		public override void Refresh ()
		{
			base.Refresh();

			if (_boosterData != null)
			{
				gameObject.SetActive(true);

				if (thumbnailController != null)
				{
					thumbnailController.SetData(_boosterData.thumbnail);
					thumbnailController.Init(true);
				}

				// Empty name or description keys leave the text fields showing whatever they
				// already held.
				if (titleText != null && !string.IsNullOrEmpty(_boosterData.gameName))
				{
					titleText.text = LocalizationManagerImpl.instance.GetTextValueByKey(_boosterData.gameName);
				}
				
				if(descriptionText != null && !string.IsNullOrEmpty(_boosterData.description))
				{
					descriptionText.text = LocalizationManagerImpl.instance.GetTextValueByKey(_boosterData.description);
				}
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
	}
}
