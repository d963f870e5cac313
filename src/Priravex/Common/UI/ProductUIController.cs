using UnityEngine;
using TMPro;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Product card: a thumbnail with an amount or name text and an optional description.
	/// SetData only stores the values; they are drawn on Init or Refresh.
	/// </summary>
	public class ProductUIController : UIController
	{
		public const string FORMAT_X = "x{0}";

		protected string _text;
		protected ThumbnailData _thumbnail;
		protected string _description;

		/// <summary>
		/// Shows the text as "x" followed by it, for example "x5 Coins".
		/// </summary>
		public bool useFormatX;
		public ThumbnailUIController thumbnailUIController;
		public TextMeshProUGUI amountText;
		public TextMeshProUGUI descriptionText;

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (thumbnailUIController != null && _thumbnail != null)
			{
				thumbnailUIController.SetData(_thumbnail);
				thumbnailUIController.Init(true);
			}

			if (amountText != null)
			{
				amountText.text = useFormatX && !string.IsNullOrEmpty(_text) ? string.Format(FORMAT_X, _text) : _text;
			}

			if (descriptionText != null)
			{
				descriptionText.text = !string.IsNullOrEmpty(_description) ? LocalizationManagerImpl.instance.GetTextValueByKey(_description) : string.Empty;
			}
		}

		public void SetData(string text, ThumbnailData thumbnail, ProductData product, string description)
		{
			_text = text;
			_thumbnail = thumbnail;
			_description = description;
		}
	}
}
