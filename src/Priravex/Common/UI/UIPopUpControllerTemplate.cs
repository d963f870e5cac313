/*
 * Minimal concrete pop-up that ignores show data and runs an extra Init after the base show
 * actions.
 */
using UnityEngine;

namespace Priravex.Common.UI
{
    public class UIPopUpControllerTemplate : UIPopUpController
    {
        protected override void ShowActions()
        {
            base.ShowActions();

            Init(true);
        }

        protected override void setData(object data)
        {
            
        }
    }
}
