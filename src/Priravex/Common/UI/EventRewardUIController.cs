/*
 * One reward item on an event card. SetData stores amount text, thumbnail data, product and a
 * name, and Init or Refresh push them to the label and the thumbnail view.
 */
using TelleFen;
using Priravex.BSM;
using TMPro;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class EventRewardUIController : UIController
    {
        public const string AMOUNT_TEXT_FORMAT = "X{0}";

        public const string AMOUNT_TEXT_UP_FORMAT = "+{0}";

        public ThumbnailUIController thumbnailController;

        public TextMeshProUGUI amountText;

        protected ThumbnailData data;

        protected string amount;

        protected ProductData product;

        protected override void InitControllers()
        {
            base.InitControllers();
            if (data != null && thumbnailController != null)
            {
                thumbnailController.SetData(data);
                thumbnailController.Init(true);
            }
            // The thumbnail was just initialised above; Refresh sets its data again and refreshes
            // it.
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            // Recipe products hide the amount label. Other products show it as "+3" for an amount
            // of "3", or as empty text when the amount is null or empty.
            bool flag = product != null && product is ProductRecipeData;
            if (amountText != null)
            {
                if (!flag)
                {
                    amountText.text = ((!string.IsNullOrEmpty(amount)) ? string.Format(AMOUNT_TEXT_UP_FORMAT, amount) : string.Empty);
                }
                else
                {
                    amountText.gameObject.SetActive(false);
                }
            }
            if (thumbnailController != null && data != null)
            {
                thumbnailController.SetData(data);
                thumbnailController.Refresh();
            }
        }

        public void SetData(string amount, ThumbnailData data, ProductData product, string name = "")
        {
            this.amount = amount;
            this.data = data;
            // Renames the GameObject, so an omitted name leaves it named with an empty string.
            base.name = name;
            this.product = product;
        }
    }
}
