/*
 * Pop-up that lets the player choose between a local and a remote set of player data. setData
 * stores a UIPlayerDataSyncData pair, and InitControllers and Refresh hand each side to its
 * PlayerDataUIController. The select and cancel buttons close the pop-up and pass the choice to
 * the authentication manager. Closing clears the stored pair.
 */
namespace Priravex.BSM.UI
{
	using UnityEngine;

	public class UIPlayerDataSyncPopUpController : Priravex.Common.UI.UIPopUpController
	{
		public PlayerDataUIController localPlayerDataController;
		public PlayerDataUIController remotePlayerDataController;

		protected UIPlayerDataSyncData _data;

		protected override void setData (object data)
		{
			// Any other data type, or null, leaves the previous pair in place.
			if (data != null && data is UIPlayerDataSyncData) {
				_data = (UIPlayerDataSyncData)data;
			}
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();

			if (_data != null) {
				if (localPlayerDataController != null) {
					localPlayerDataController.SetData (_data.localData);
					localPlayerDataController.Init (true);
				}

				if (remotePlayerDataController != null) {
					remotePlayerDataController.SetData (_data.remoteData);
					remotePlayerDataController.Init (true);
				}
			}
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (_data != null) {
				if (localPlayerDataController != null) {
					localPlayerDataController.SetData (_data.localData);
					localPlayerDataController.Refresh ();
				}

				if (remotePlayerDataController != null) {
					remotePlayerDataController.SetData (_data.remoteData);
					remotePlayerDataController.Refresh ();
				}
			}
		}

		protected override void ShowActions ()
		{
			base.ShowActions ();

			PlayShowSoundFx (false);
		}

        protected override void CloseActions()
        {
            PlayCloseSoundFx();

            _data = null;
            base.CloseActions();
        }

		public void SelectLocalData(){
			// The PlayerData is read before selectPlayerData calls Close, which clears _data
			// through CloseActions.
			selectPlayerData (_data.localData);
		}

		public void SelectRemoteData(){
			selectPlayerData (_data.remoteData);
		}

		protected void selectPlayerData(PlayerData data){
			Close (false);
			Singleton<AuthenticationManagerImpl>.instance.SelectData (data, true);
		}

		/// <summary>
		/// Cancelling closes the pop-up, stops the sync and then logs the player out.
		/// </summary>
		public void CancelSync(){
            Close(false);
			Singleton<AuthenticationManagerImpl> .instance.CancelSync ();
            Singleton<AuthenticationManagerImpl>.instance.Logout();
		}

		/// <summary>
		/// Payload expected by setData, holding the local and remote PlayerData shown side by side.
		/// </summary>
		public class UIPlayerDataSyncData{
			public PlayerData localData;
			public PlayerData remoteData;

			public UIPlayerDataSyncData(PlayerData localData, PlayerData remoteData){
				this.localData = localData;
				this.remoteData = remoteData;
			}
		}

	}
}
