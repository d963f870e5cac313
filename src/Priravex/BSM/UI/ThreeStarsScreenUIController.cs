/*
 * Shows the three-stars events screen and fills its lists: the offline list is initialized
 * whenever assigned, while the online list and the Facebook connect prompt are toggled opposite
 * each other by the current login state; going back hides the screen and reopens the active game
 * mode's challenge panel.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
    public class ThreeStarsScreenUIController : UIScreenController
    {
        public ThreeStarsEventOfflineListUIController offlineLstController;
        public ThreeStarsEventOnlineListUIController onlineListController;
        public GameObject facebookContent;

        public override void Show()
        {
            base.Show();
            InitializeEventsLevelsList();
        }


        /// <summary>
        /// Each reference is optional and a missing one is skipped; Init on the online list only
        /// runs when logged in, so a logged-out user never reaches it.
        /// </summary>
        protected void InitializeEventsLevelsList()
        {
            if (offlineLstController != null)
            {
                offlineLstController.Init(true);
            }

            if (onlineListController != null)
            {
                onlineListController.gameObject.SetActive(FacebookManager.instance.IsLoggedIn);
                if (FacebookManager.instance.IsLoggedIn)
                {
                    onlineListController.Init(FacebookManager.instance.IsLoggedIn);
                }
            }

            if (facebookContent != null)
            {
                facebookContent.SetActive(!FacebookManager.instance.IsLoggedIn);
            }
        }

        public void BackButton()
        {
            Hide();

            MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ActiveChallengePanel();
        }

        public void ConnectFacebook()
        {
            PopUpManagerImpl.instance.ShowPopUp(PopUpType.Facebook, null, false, false, true);
        }
    }
}
