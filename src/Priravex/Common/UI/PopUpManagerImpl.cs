using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Shows pop-ups one at a time. Each type is built once per scene from the prefab its PopUp row
	/// names, and goes with the scene. The first in the queue is the one on screen; closing it shows
	/// the next. A forced pop-up goes on screen at once, over the one showing.
	/// </summary>
	public class PopUpManagerImpl : Manager
	{
		public static PopUpManagerImpl instance { get { return Singleton<PopUpManagerImpl>.instance; } }
		public static PopUpManagerImpl Instance { get { return instance; } }

		public static event Action<UIPopUpController> OnPopUpShowed;
		public static event Action<UIPopUpController> OnPopUpDismissed;

		protected class QueuedPopUp
		{
			public int type;
			public UIPopUpController popUp;
			public object data;
			public bool forceInit;
			public bool shown;
		}

		protected Dictionary<int, TelleFen.PopUpData> popUpsData = new Dictionary<int, TelleFen.PopUpData>();
		protected Dictionary<int, UIPopUpController> popUps = new Dictionary<int, UIPopUpController>();
		protected List<QueuedPopUp> queue = new List<QueuedPopUp>();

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
		/// Shows the pop-up now when none is on screen, else queues it: last, or next when inFront.
		/// A type already queued takes the new data instead. dontCloseWhenNoNext concerns the pop-up's
		/// own contents (its data); there is nothing of the manager's to keep open.
		/// </summary>
		public void ShowPopUp(int popUpType, object data = null, bool forceInit = false, bool inFront = false, bool dontCloseWhenNoNext = false)
		{
			dropUnloaded();
			QueuedPopUp entry = queue.Find(e => e.type == popUpType);
			if (entry != null)
			{
				setEntryData(entry, data, forceInit);
				return;
			}

			entry = newEntry(popUpType, data, forceInit);
			if (entry == null)
			{
				return;
			}

			queue.Insert(inFront && queue.Count > 0 ? 1 : queue.Count, entry);
			if (queue[0] == entry)
			{
				showEntry(entry);
			}
		}

		public void ShowPopUp(Enum popUpType, object data = null, bool forceInit = false, bool inFront = false, bool dontCloseWhenNoNext = false)
		{
			ShowPopUp(Convert.ToInt32(popUpType), data, forceInit, inFront, dontCloseWhenNoNext);
		}

		/// <summary>
		/// Puts the pop-up on screen at once, in front of the one showing, which stays queued behind.
		/// </summary>
		public void ShowForcedPopUp(int popUpType, object data = null, bool forceInit = false, bool dontCloseWhenNoNext = false)
		{
			dropUnloaded();
			QueuedPopUp entry = queue.Find(e => e.type == popUpType);
			if (entry != null)
			{
				queue.Remove(entry);
				queue.Insert(0, entry);
				setEntryData(entry, data, forceInit);
				if (!entry.shown)
				{
					showEntry(entry);
				}
				return;
			}

			entry = newEntry(popUpType, data, forceInit);
			if (entry != null)
			{
				queue.Insert(0, entry);
				showEntry(entry);
			}
		}

		public void ShowForcedPopUp(Enum popUpType, object data = null, bool forceInit = false, bool dontCloseWhenNoNext = false)
		{
			ShowForcedPopUp(Convert.ToInt32(popUpType), data, forceInit, dontCloseWhenNoNext);
		}

		/// <summary>
		/// Builds the pop-up ahead of its first show.
		/// </summary>
		public void PreloadPopUp(int popUpType)
		{
			getPopUp(popUpType);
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
			return queue.Count > 0 && queue[0].type == popUpType;
		}

		/// <summary>
		/// Called by the pop-up as it closes. Drops it (and with clearQueue every pop-up waiting),
		/// then shows the next.
		/// </summary>
		public void ClosePopUp(UIPopUpController popUp, bool clearQueue = false)
		{
			dropUnloaded();
			QueuedPopUp entry = queue.Find(e => e.popUp == popUp);
			if (entry == null)
			{
				return;
			}

			queue.Remove(entry);
			if (clearQueue)
			{
				queue.RemoveAll(e => !e.shown);
			}

			if (OnPopUpDismissed != null)
			{
				OnPopUpDismissed(popUp);
			}

			if (queue.Count > 0 && !queue[0].shown)
			{
				showEntry(queue[0]);
			}
		}

		/// <summary>
		/// Lets the pop-up's buttons take input or not (off while it animates out).
		/// </summary>
		public void enableRayCast(UIPopUpController popUp, bool enable)
		{
			if (popUp == null)
			{
				return;
			}
			foreach (Selectable selectable in popUp.GetComponentsInChildren<Selectable>(true))
			{
				selectable.interactable = enable;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Pop-ups of a scene that has been unloaded leave the queue.
		/// </summary>
		protected void dropUnloaded()
		{
			if (queue.RemoveAll(e => e.popUp == null) > 0 && queue.Count > 0 && !queue[0].shown)
			{
				showEntry(queue[0]);
			}
		}

		protected QueuedPopUp newEntry(int popUpType, object data, bool forceInit)
		{
			UIPopUpController popUp = getPopUp(popUpType);
			if (popUp == null)
			{
				return null;
			}
			QueuedPopUp entry = new QueuedPopUp { type = popUpType, popUp = popUp };
			setEntryData(entry, data, forceInit);
			return entry;
		}

		protected void setEntryData(QueuedPopUp entry, object data, bool forceInit)
		{
			entry.data = data;
			entry.forceInit = forceInit;
			if (entry.shown)
			{
				entry.popUp.Show(data, forceInit);
			}
		}

		protected void showEntry(QueuedPopUp entry)
		{
			entry.shown = true;
			entry.popUp.transform.SetAsLastSibling();
			entry.popUp.Show(entry.data, entry.forceInit);
			if (OnPopUpShowed != null)
			{
				OnPopUpShowed(entry.popUp);
			}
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
			popUp.Preload();
			popUps[popUpType] = popUp;
			return popUp;
		}

		#endregion
	}
}
