/*
 * Base UI controller with helpers that initialize a child controller when one is present, search
 * the scene for one only while the field is unassigned, and run Refresh after a delay.
 */
using System.Collections;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class UIController : Controller
    {
        // Initializing a specific UI controller
        protected virtual void InitController(UIController controller, bool forceInit = false)
        {
            if(controller != null)
                controller.Init(forceInit);
        }

        // Loading a specific UI controller
        protected virtual void LoadController<T>(ref T controllerAttribute) where T : UIController
        {
            if (controllerAttribute == null)
            {
                controllerAttribute = FindObjectOfType<T>();
            }
        }

        public virtual void Refresh()
        {
            
        }

        /// <summary>
        /// Must be run with StartCoroutine; WaitForSeconds uses scaled time, so the refresh stalls
        /// while Time.timeScale is zero.
        /// </summary>
        protected virtual IEnumerator refreshDelayed(float time)
        {
            yield return new WaitForSeconds(time);

            Refresh();
        }
    }
}
