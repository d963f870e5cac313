/*
 * Shows a popup whose data is fetched by string id. An optional prefab loaded from Resources is
 * instantiated under the content transform, and an optional localized description is set. Closing
 * the popup issues a phase finish command for the current game state phase.
 */
using UnityEngine;
using Priravex.BSM;
using TelleFen;
using TMPro;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
	public class WhatsNewUIPopUpController : UIPopUpController
	{
		#region Fields

		public Transform content;
		public TextMeshProUGUI descriptionText;

		protected GameObject _whatsNewContent;
		protected WhatsNewData _data;
		#endregion

		#region Unity & Popup Life Cycle


		protected override void setData (object data)
		{
			// A null or empty id leaves any earlier _data in place; a non-string throws on the
			// cast.
			if (!string.IsNullOrEmpty ((string)data)) {
				_data = Singleton<DataManagerImpl> .instance.GetWhatsNewData ((string)data);
			}
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();
			// Destroys content from an earlier initialization, so prefab instances do not pile up
			// under content when the popup is reused.
			clean ();
			if (_data != null) {

				if (content != null && !string.IsNullOrEmpty (_data.contentResourcePath)) {
					// The loaded prefab reference is replaced by the instance, so clean destroys
					// the instance rather than the asset.
					_whatsNewContent = Resources.Load<GameObject> (_data.contentResourcePath);
					if (_whatsNewContent != null) {
						_whatsNewContent = GameObject.Instantiate (_whatsNewContent, content);
					}
				}
				if (descriptionText != null && !string.IsNullOrEmpty (_data.descriptionText)) {

					descriptionText.text = Singleton<LocalizationManagerImpl> .instance.GetTextValueByKey (_data.descriptionText);
				}
			}
		}
	
		protected override void CloseActions ()
		{
			base.CloseActions ();
			// Runs after the base close actions and hands the current phase entity to
			// CreatePhaseFinishCommand.
			Contexts.sharedInstance.gameState.CreatePhaseFinishCommand (Contexts.sharedInstance.gameState.currentPhase.entity);
		}

		protected void clean ()
		{
			if (_whatsNewContent != null) {
				Destroy (_whatsNewContent.gameObject);
			}
		}
		#endregion

	}
}
