/*
 * Stores the list of products passed to SetData and runs the base refresh on init; nothing in the
 * methods here reads the list.
 */
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class OffersUIController : UIController 
	{
		protected System.Collections.Generic.List<ProductData> data;
        
        #region BaseController
        protected override void InitControllers ()
        {
            base.InitControllers ();
			
            Refresh();
        }
        #endregion
        
        #region Refresh
        public override void Refresh ()
        {
            base. Refresh ();
			
        }
        #endregion
        
        public void SetData(System.Collections.Generic.List<ProductData> data)
		{
			this.data = data;
		}
		
		public void Clean()
		{
		}
	}
}
