/*
 * Groups booster info entries under one animated panel. LoadControllers fills in the animator and
 * the booster list from the hierarchy when they are not assigned. InitControllers initializes each
 * entry and then refreshes them all, and Show and Hide drive the panel's animation triggers.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Priravex.Common.UI 
{	
	public class BoosterInfoListUIController : UIController 
	{
		[Header("Booster Info parameters")]
		public List<BoosterInfoUIController> boosters;

		[Header("Animation parameters")]
		public Animator animator;
		public string showTriggerName = "in";
		public string hideTriggerName = "out";

		protected override void LoadControllers()
		{
			base.LoadControllers();
			// The hierarchy lookups only fill fields that are null, so inspector assignments win;
			// a list that is assigned but empty is not filled.
			if (animator == null) 
			{
				animator = gameObject.GetComponentInHierarchy<Animator>(true, false);
			}
			if (boosters == null)
			{
				BoosterInfoUIController[] controllers = gameObject.GetComponentsInHierarchy<BoosterInfoUIController>(true, false);
				if (controllers != null && controllers.Length > 0)
				{
					boosters = new List<BoosterInfoUIController>();
					boosters.AddRange(controllers);
				}
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			initializeBoosters();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (boosters != null && boosters.Count > 0)
			{
				foreach (var item in boosters)
				{
					item.Refresh();
				}
			}
		}

		public void Show()
		{
			gameObject.SetActive(true);
			if (animator != null && !string.IsNullOrEmpty(showTriggerName))
			{
				animator.enabled = true;
				animator.SetTrigger(showTriggerName);
			}
		}

		public void Hide()
		{
			if (animator != null && !string.IsNullOrEmpty(hideTriggerName))
			{
				animator.enabled = true;
				animator.SetTrigger(hideTriggerName);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}


		protected void initializeBoosters()
		{
			if (boosters != null && boosters.Count > 0)
			{
				foreach (var item in boosters)
				{
					if (item != null)
					{
						item.Init(true);
					}
				}
			}
		}
	}
}
