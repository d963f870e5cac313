namespace Priravex.BSM.UI
{
	using UnityEngine;
	using TMPro;
	using Priravex.Common.UI;

	/// <summary>
	/// A Facebook friend entry with picture and name that the user can select. Friend must be set
	/// before Init.
	/// </summary>
	public class UIFBFriendController : UIController
	{
		public UIFBPictureController pictureController;
		public TextMeshProUGUI nameText;
		public GameObject selectedMark;

		protected FBUser _friend;

		public FBUser Friend {
			get{ return _friend; }
			set{ _friend = value; }
		}

		public bool IsSelected { get; protected set; }

		protected override void InitControllers ()
		{
			base.InitControllers ();

			if (pictureController != null && _friend != null) {
				pictureController.SetUser (_friend);
				pictureController.Init (true);
			}

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (nameText != null) {
				nameText.text = _friend != null ? _friend.name : string.Empty;
			}

			if (selectedMark != null) {
				selectedMark.SetActive (IsSelected);
			}
		}

		/// <summary>
		/// Button handler: toggles the selection.
		/// </summary>
		public void Select ()
		{
			IsSelected = !IsSelected;
			Refresh ();
		}
	}
}
