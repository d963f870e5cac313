/*
 * Fills a confirmation dialog from a MessageData. The title and message are localization keys
 * resolved to text, and each of the accept, reject, confirm and cancel buttons is shown or hidden
 * by its own flag in the data.
 */
using Priravex.BSM;
using TMPro;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class ConfirmationUIController : UIController
    {
        [SerializeField] protected MessageData data;

        public TextMeshProUGUI messageText;
        public TextMeshProUGUI titleText;

        public GameObject acceptButton;
        public GameObject rejectButton;
        public GameObject confirmButton;
        public GameObject cancelButton;

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            
            // With no data, the texts and buttons keep their prefab state.
            if (data != null)
            {
                if (messageText != null)
                {
                    messageText.text = LocalizationManagerImpl.instance.GetTextValueByKey(data.text);
                }

                if (titleText != null)
                {
                    titleText.text = LocalizationManagerImpl.instance.GetTextValueByKey(data.title);
                }

                if (rejectButton != null)
                {
                    rejectButton.SetActive(data.showReject);
                }

                if (acceptButton != null)
                {
                    acceptButton.SetActive(data.showAccept);
                }

                if (confirmButton != null)
                {
                    confirmButton.SetActive(data.showConfirm);
                }

                if (cancelButton != null)
                {
                    cancelButton.SetActive(data.showCancel);
                }
            }
        }

        /// <summary>
        /// Only stores the data; Refresh or Init must run afterwards for the dialog to show it.
        /// </summary>
        public void SetData(MessageData data)
        {
            this.data = data;
        }
    }
}
