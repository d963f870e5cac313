/*
 * Holds friend rows under content and can tear them down; init only refreshes through the base
 * class.
 */
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{
    public class LeaderboardUIController : UIController
    {
        public Transform content;
        public FriendUIController friendPrefab;
        public List<FriendUIController> friendsControllerList;

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        public void Clean()
        {
            if (friendsControllerList != null && friendsControllerList.Count > 0)
            {
                // The count is taken once before the loop; Unity defers Destroy, so the list
                // entries stay in place until Clear removes them.
                var itemCount = friendsControllerList.Count;
                for (int i = 0; i < itemCount; i++)
                {
                    // Destroys the whole row GameObject; the list is emptied afterwards.
                    Destroy(friendsControllerList[i].gameObject);
                }
                friendsControllerList.Clear();
            }
        }
    }
}
