/*
 * Pop-up that lets the player pick entries from a friend list and send them app requests. Showing
 * it runs the base show steps and then Init(true), and InitControllers passes Init(false) to the
 * list controller and the send-button controller when they are assigned. Send and SelectAll reach
 * the individual friend controllers through the list controller. The pop-up closes itself when the
 * static success event fires.
 */
using System.Collections.Generic;
using Priravex.Common.UI;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.BSM.UI
{
    public class SendRequestsUIPopUpController : UIPopUpController
    {
        public UIFBFriendListController friendsListController;
        public UIFBSendAppRequestController sendRequestsButtonController;

        protected override void ShowActions()
        {
            base.ShowActions();
            Init(true);
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            if (friendsListController != null)
            {
                friendsListController.Init(false);
            }

            if (sendRequestsButtonController != null)
            {
                sendRequestsButtonController.Init(false);
            }
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            // The events are static, so UnBindEvents removes these handlers again; otherwise a
            // closed pop-up would keep receiving them.
            UIFBSendAppRequestController.OnSendAppRequestSuccess += HandleSendAppRequestsSuccess;
            UIFBSendAppRequestController.OnSendAppRequestFailed += HandleSendAppRequestsFailed;
        }

        protected override void UnBindEvents()
        {
            UIFBSendAppRequestController.OnSendAppRequestSuccess -= HandleSendAppRequestsSuccess;
            UIFBSendAppRequestController.OnSendAppRequestFailed -= HandleSendAppRequestsFailed;
            base.UnBindEvents();
        }

        protected override void setData(object data)
        {
        }

        public void Send()
        {
            // A null list (no list controller assigned) or an empty selection sends nothing;
            // otherwise each selected controller's Friend is gathered into a plain user list for
            // SendRequests.
            List<UIFBFriendController> friends = getSelectedFriends();
            if (friends != null && friends.Count > 0)
            {
                List<FBUser> users = new List<FBUser>();
                foreach (var item in friends)
                {
                    users.Add(item.Friend);
                }
                sendRequestsButtonController.SendRequests(users);
            }
        }

        public void SelectAll(bool select)
        {
            List<UIFBFriendController> friends = getAllFriends();
            if (friends != null && friends.Count > 0)
            {
                foreach (var item in friends)
                {
                    // Only controllers whose IsSelected differs from the target go through Select,
                    // so SelectAll(true) with 3 of 5 already selected calls Select twice and
                    // leaves the other 3 alone.
                    if (item.IsSelected != select)
                    {
                        item.Select();
                    }
                }
            }
        }

        protected List<UIFBFriendController> getSelectedFriends()
        {
            return friendsListController != null ? friendsListController.GetSelectedFriendControllers() : null;
        }

        protected List<UIFBFriendController> getAllFriends()
        {
            return friendsListController != null ? friendsListController.GetAllFriendControllers() : null;
        }

        protected void HandleSendAppRequestsSuccess()
        {
            Close(false);
        }

        protected void HandleSendAppRequestsFailed()
        {
        }
    }
}
