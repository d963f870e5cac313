using UnityEngine;

namespace Priravex.Common.UI
{
    public class UIControllerTemplate : UIController
    {
        // This method is usefull to set default values or perform custom actions when the controller is initialized
        protected override void InitControllers()
        {
            // Always call on init controllers to init every controller that needs to be initialized
            base.InitControllers();

            // Refreshes after the base init so the view reflects the newly initialized
            // controllers.
            Refresh();
        }
    }
}
