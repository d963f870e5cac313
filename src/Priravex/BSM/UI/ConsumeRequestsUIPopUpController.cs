/*
 * A pop-up that lets the player pick pending requests from a list and consume them in one batch.
 * Showing it runs Init(true), which starts both child controllers with false. While it is bound,
 * it listens to the static success and failure events of UIFBConsumeRequestsController. Send
 * collects the chosen requests and passes them to the button controller, and a success event then
 * closes the pop-up.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	public class ConsumeRequestsUIPopUpController : UIPopUpController
	{
		public UIFBRequestListController requestsListController;
		
		public UIFBConsumeRequestsController consumeRequestsButtonController;

		protected override void ShowActions ()
		{
			base.ShowActions();
			
			this.Init(true);
		}
		
		protected override void InitControllers ()
		{
			base.InitControllers();
			
			// Each child controller is optional: a missing reference is skipped here, and the
			// helper methods below return null for it.
			if(this.requestsListController != null)
			{
				this.requestsListController.Init(false);
			}
			
			if(this.consumeRequestsButtonController != null)
			{
				this.consumeRequestsButtonController.Init(false);
			}
		}
		
		protected override void BindEvents ()
		{
			base.BindEvents();
			
			UIFBConsumeRequestsController.OnConsumeAppRequestsSuccess += HandleConsumeAppRequestsSuccess;
			UIFBConsumeRequestsController.OnConsumeAppRequestsFailed += HandleConsumeAppRequestsFailed;
		}
		
		protected override void UnBindEvents ()
		{
			// The handlers are detached before base.UnBindEvents, in the reverse of the order in
			// BindEvents.
			UIFBConsumeRequestsController.OnConsumeAppRequestsSuccess -= HandleConsumeAppRequestsSuccess;
			UIFBConsumeRequestsController.OnConsumeAppRequestsFailed -= HandleConsumeAppRequestsFailed;
			
			base.UnBindEvents();
		}
		
		protected override void setData (object data)
		{
		}
		
		public void Send()
		{
			List<UIFBRequestController> selectedControllers = this.getSelectedRequests();
			
			// Nothing happens when the list controller is missing (null) or nothing is selected
			// (count 0).
			if(selectedControllers != null && selectedControllers.Count > 0)
			{
				List<FBRequest> requests = new List<FBRequest>();
				
				foreach(UIFBRequestController selectedController in selectedControllers)
				{
					requests.Add(selectedController.Request);
				}
				
				// The requests must be set before ConsumeRequests is called, because that call
				// acts on the list set here.
				this.consumeRequestsButtonController.SetRequests(requests);
				this.consumeRequestsButtonController.ConsumeRequests();
			}
		}
		
		public void SelectAll(bool select)
		{
			List<UIFBRequestController> allControllers = this.getAllRequests();
			
			if(allControllers != null && allControllers.Count > 0)
			{
				foreach (UIFBRequestController controller in allControllers)
				{
					// Select() is called only where IsSelected differs from the wanted state. For
					// example, SelectAll(true) over [selected, unselected] calls Select() once, on
					// the second item.
					if(controller.IsSelected != select)
					{
						controller.Select();
					}
				}
			}
		}
		
		protected List<UIFBRequestController> getSelectedRequests()
		{
			return this.requestsListController != null ? this.requestsListController.GetSelectedRequestControllers() : null;
		}
		
		protected List<UIFBRequestController> getAllRequests()
		{
			return this.requestsListController != null ? this.requestsListController.GetAllRequestControllers() : null;
		}
		
		protected void HandleConsumeAppRequestsSuccess()
		{
			// Failure leaves the pop-up open, so the player can try again.
			this.Close(false);
		}
		
		protected void HandleConsumeAppRequestsFailed()
		{
		}
	}
}
