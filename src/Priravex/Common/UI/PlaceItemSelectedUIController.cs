/*
 * Keeps the player item given to SetData and refreshes once on init; itemName is not written by
 * the methods shown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Priravex.BSM;
using TMPro;

namespace Priravex.Common.UI
{
	public class PlaceItemSelectedUIController : UIController 
	{
		protected PlayerItemData data;
        
        public Text itemName;
        
        #region BaseController
        protected override void InitControllers ()
        {
            base.InitControllers ();
			
            Refresh();
        }
        #endregion
        
        public void SetData(PlayerItemData data)
		{
		    this.data = data;
		}
	}
}
