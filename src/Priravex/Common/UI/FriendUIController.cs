/*
 * Row controller for a friend entry that holds image, name and score references; it refreshes on
 * init, but its Refresh only defers to the base class and fills nothing itself.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{
    public class FriendUIController : UIController
    {
        public Image friendImage;
        public Text nameText;
        public Text scoreText;

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
        }
    }
}
