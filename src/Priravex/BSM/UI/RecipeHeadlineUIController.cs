/*
 * Fills a place's header from PlaceMetaData and the player's recipe states. SetData only stores
 * the data, so it appears after the next Init or Refresh.
 */
using UnityEngine;
using TMPro;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	/// <summary>
	/// Header of a place's recipe list: the place name and flag and how many of its recipes the
	/// player has completed.
	/// </summary>
	public class RecipeHeadlineUIController : UIController
	{
		public const string PROGRESS_FORMAT = "{0}/{1}";

		public TextMeshProUGUI nameText;
		public TextMeshProUGUI progressText;
		public ThumbnailUIController flagThumbnail;

		protected PlaceMetaData _data;

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			// Before SetData there is nothing to show, and the labels keep whatever they held.
			if (_data == null)
				return;

			if (nameText != null)
			{
				// The place name is a localization key, not display text.
				nameText.text = LocalizationManagerImpl.instance.GetTextValueByKey(_data.name);
			}

			if (flagThumbnail != null && _data.flagThumbnail != null)
			{
				flagThumbnail.SetData(_data.flagThumbnail);
				flagThumbnail.Init(true);
			}

			if (progressText != null)
			{
				int total = _data.recipes != null ? _data.recipes.Count : 0;
				int completed = 0;
				for (int i = 0; i < total; i++)
				{
					// Only recipes in the Complete state count. With 5 recipes of which 3 are
					// complete the text reads 3/5; with no recipe list it reads 0/0.
					if (PlayerManagerImpl.instance.GetCurrentPlayerRecipeState(_data.recipes[i]) == ContentState.Complete)
						completed++;
				}
				progressText.text = string.Format(PROGRESS_FORMAT, completed, total);
			}
		}

		public void SetData(PlaceMetaData data)
		{
			_data = data;
		}
	}
}
