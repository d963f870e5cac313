using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Shows pop-ups over one another. Each type is built once per scene from the prefab its PopUp
	/// row names, and goes with the scene. A pop-up opens at once over those open, which stay open
	/// under it: the queue holds the open ones, the front one first (the one a back press closes).
	/// One shown with dontCloseWhenNoNext false gives way: it closes when the next pop-up opens,
	/// unless that one opens with dontCloseWhenNoNext true and not inFront (over those open); a
	/// message gives way to any next one.
	/// </summary>
	public class PopUpManagerImpl : Manager
	{
		public static PopUpManagerImpl instance { get { return Singleton<PopUpManagerImpl>.instance; } }
		public static PopUpManagerImpl Instance { get { return instance; } }

		public static event Action<UIPopUpController> OnPopUpShowed;
		public static event Action<UIPopUpController> OnPopUpDismissed;

		protected Dictionary<int, TelleFen.PopUpData> popUpsData = new Dictionary<int, TelleFen.PopUpData>();
		protected Dictionary<int, UIPopUpController> popUps = new Dictionary<int, UIPopUpController>();
		protected List<UIPopUpController> queue = new List<UIPopUpController>();
		protected HashSet<UIPopUpController> closeWhenNext = new HashSet<UIPopUpController>();

		protected override void LoadData()
		{
			popUpsData.Clear();
			List<TelleFen.PopUpData> rows = Singleton<TelleFen.DataManagerImpl>.instance.GetPopUpsData();
			if (rows != null)
			{
				foreach (TelleFen.PopUpData row in rows)
				{
					if (row != null)
					{
						popUpsData[(int)row.popUpType] = row;
					}
				}
			}
		}

		#region Show

		/// <summary>
		/// Shows the pop-up at once in front of those open; one already open takes the new data and
		/// comes to the front. Those open that were shown with dontCloseWhenNoNext false (a message, a
		/// booster's, the level info that the fill-lives pop-up reopens) close first, unless this one
		/// is shown with dontCloseWhenNoNext and not inFront (the saga level info over its map); a
		/// message closes all the same ('you did it', party time: under the saga map after a win as
		/// under the result). With dontCloseWhenNoNext a pop-up stays open under the next ones. No pop-up waits.
		/// </summary>
		public void ShowPopUp(int popUpType, object data = null, bool forceInit = false, bool inFront = false, bool dontCloseWhenNoNext = false)
		{
			dropUnloaded();
			UIPopUpController popUp = getPopUp(popUpType);
			if (popUp == null)
			{
				return;
			}

			foreach (UIPopUpController open in queue.ToArray())
			{
				if (open != popUp && (!dontCloseWhenNoNext || inFront || open is MessageUIPopUpController) && closeWhenNext.Remove(open) && open.IsShowed)
				{
					open.Close();
				}
			}
			if (!dontCloseWhenNoNext)
			{
				closeWhenNext.Add(popUp);
			}
			else
			{
				closeWhenNext.Remove(popUp);
			}

			queue.Remove(popUp);
			queue.Insert(0, popUp);
			popUp.transform.SetAsLastSibling();
			// Active before it shows, as an instantiated pop-up prefab is: a show may start its
			// coroutines before it animates in (ConfirmGameplayUIPopUpController pauses the game).
			popUp.gameObject.SetActive(true);
			popUp.Show(data, forceInit || data != null);
			if (OnPopUpShowed != null)
			{
				OnPopUpShowed(popUp);
			}
		}

		public void ShowPopUp(Enum popUpType, object data = null, bool forceInit = false, bool inFront = false, bool dontCloseWhenNoNext = false)
		{
			ShowPopUp(Convert.ToInt32(popUpType), data, forceInit, inFront, dontCloseWhenNoNext);
		}

		public void ShowForcedPopUp(int popUpType, object data = null, bool forceInit = false, bool dontCloseWhenNoNext = false)
		{
			ShowPopUp(popUpType, data, forceInit, true, dontCloseWhenNoNext);
		}

		public void ShowForcedPopUp(Enum popUpType, object data = null, bool forceInit = false, bool dontCloseWhenNoNext = false)
		{
			ShowForcedPopUp(Convert.ToInt32(popUpType), data, forceInit, dontCloseWhenNoNext);
		}

		/// <summary>
		/// Builds the pop-up ahead of its first show and lets it prepare its contents.
		/// </summary>
		public void PreloadPopUp(int popUpType)
		{
			UIPopUpController popUp = getPopUp(popUpType);
			if (popUp != null)
			{
				popUp.Preload();
			}
		}

		#endregion

		#region Queue

		public bool isQueueEmpty()
		{
			dropUnloaded();
			return queue.Count == 0;
		}

		public bool isFirstInQueue(int popUpType)
		{
			dropUnloaded();
			return queue.Count > 0 && queue[0].popUpType == (PopUpType)popUpType;
		}

		/// <summary>
		/// Called by the pop-up as it closes; the one under it is first again. No pop-up waits to
		/// be shown, so clearQueue has none to drop.
		/// </summary>
		public void ClosePopUp(UIPopUpController popUp, bool clearQueue = false)
		{
			dropUnloaded();
			closeWhenNext.Remove(popUp);
			if (!queue.Remove(popUp))
			{
				return;
			}

			if (OnPopUpDismissed != null)
			{
				OnPopUpDismissed(popUp);
			}
		}

		/// <summary>
		/// Lets the pop-up (its canvas's raycaster) and its buttons take input or not (off while it animates out).
		/// </summary>
		public void enableRayCast(UIPopUpController popUp, bool enable)
		{
			if (popUp == null)
			{
				return;
			}
			foreach (GraphicRaycaster raycaster in popUp.GetComponentsInChildren<GraphicRaycaster>(true))
			{
				raycaster.enabled = enable;
			}
			foreach (Selectable selectable in popUp.GetComponentsInChildren<Selectable>(true))
			{
				selectable.interactable = enable;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Pop-ups of a scene that has been unloaded, or destroyed, leave the queue.
		/// </summary>
		protected void dropUnloaded()
		{
			queue.RemoveAll(p => p == null);
			closeWhenNext.RemoveWhere(p => p == null);
		}

		protected UIPopUpController getPopUp(int popUpType)
		{
			UIPopUpController popUp;
			if (popUps.TryGetValue(popUpType, out popUp) && popUp != null)
			{
				return popUp;
			}

			TelleFen.PopUpData row;
			if (!popUpsData.TryGetValue(popUpType, out row))
			{
				Debug.LogWarning("[" + GetType().Name + "] No pop-up of type " + popUpType);
				return null;
			}

			UIPopUpController prefab = Resources.Load<UIPopUpController>(row.resourcePath);
			if (prefab == null)
			{
				Debug.LogWarning("[" + GetType().Name + "] No pop-up prefab at " + row.resourcePath);
				return null;
			}

			popUp = Instantiate<UIPopUpController>(prefab);
			popUp.popUpType = row.popUpType;
			popUp.gameObject.SetActive(false);
			popUps[popUpType] = popUp;
			return popUp;
		}

		#endregion
	}
}
