/*
 * Manages a row of booster selectors. It first clears every stored booster choice, then passes the
 * free-booster flag to each BoosterUIController and initializes it. It also forwards
 * rewarded-video selections to the entry with the matching id.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI 
{
	public class BoosterListUIController : UIController 
	{
		public List<BoosterUIController> boosters;

		protected bool _canShowFreeBooster;

		protected override void InitControllers ()
		{
			base.InitControllers ();
			InitializeBoosters ();

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();
			if (boosters != null && boosters.Count > 0) 
			{
				foreach (var item in boosters) 
				{
					item.Refresh ();
				}
			}
		}

		public void ShowInfoMenu()
		{
		}

		public void InitializeBoosters()
		{
            // These are the same flags and PlayerPrefs key that BoosterUIController.setBoosterPref
            // writes, so resetting them here makes every entry start unselected.
            BlackboardImpl.instance.transientData.meta.useBoosterButterfly = false;
            BlackboardImpl.instance.transientData.meta.useBoosterExplosive = false;
            BlackboardImpl.instance.transientData.meta.useBoosterMoves = false;
            PlayerPrefs.DeleteKey("UseMoreInventaryBooster");

			if (boosters != null && boosters.Count > 0) 
			{
				foreach (var item in boosters) 
				{
					if (item != null) 
					{
						// The flag is passed before Init(true) because BoosterUIController reads
						// it during initialization to auto-select boosters. For the same reason,
						// SetData on this list has to run before InitControllers.
						item.SetData(_canShowFreeBooster);
						item.Init(true);
					}
				}
			}
		}

		public void VideoSelect(string boosterId)
		{
			if (!string.IsNullOrEmpty(boosterId) && boosters != null && boosters.Count > 0)
			{
				foreach (var item in boosters)
				{
					// Only the first entry with a matching id receives the video selection.
					if (item != null && item.boosterId.Equals(boosterId))
					{
						item.VideoSelect();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="canShowFreeBooster">If set to <c>true</c> can show free booster.</param>
		public void SetData(bool canShowFreeBooster = false)
		{
			_canShowFreeBooster = canShowFreeBooster;
		}
	}
}
