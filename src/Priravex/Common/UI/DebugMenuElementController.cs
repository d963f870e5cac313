/*
 * One row of the debug level menu. It shows its level id as the caption and, when pressed, starts
 * that level through the MainMenuUIController found in the scene, passing false as the second
 * argument. An empty id leaves the caption unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class DebugMenuElementController : UIController
    {
        public Text caption;

        protected string _data;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if(!string.IsNullOrEmpty(_data) && caption != null)
            {
                caption.text = _data;
            }
        }

        public void DoAction()
        {
            // If no MainMenuUIController exists in the scene, the press does nothing.
            MainMenuUIController mainMenu = GameObject.FindObjectOfType<MainMenuUIController>();

            if (mainMenu != null)
            {
                mainMenu.Play(_data, false);
            }
        }

        public void SetData(string data)
        {
            _data = data;
        }
    }
}
