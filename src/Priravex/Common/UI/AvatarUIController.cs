/*
 * Shows timed speech-bubble messages from a character avatar and holds them back while a
 * special-offer popup is open. ShowText waits half a second. It then shows a random localized
 * line, queues the line while a special-offer popup is up, or drops it when a bubble is already
 * visible. Update lets a visible bubble be skipped after showTipTime and hides it through
 * TapCharacter once autoHideTipTime has built up. The popup events replay the queued line when the
 * popup is dismissed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TMPro;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Priravex.Common.UI 
{
	public class AvatarUIController : UIController
	{
		public ThumbnailUIController avatarThumbnailUIController;
		public TextMeshProUGUI tipText;
		public float showTipTime = 2.0f;
		public float autoHideTipTime = 5.0f;
		public Animator animator;
		public string inTrigger;
		public string outTrigger;

		protected float currentShowTime;
		protected float currentAutoHideTime;
		protected ThumbnailData data;
		protected List<TipData> tipBylevel;
		protected int selectedIndex;
		protected bool isShowTip;
		protected bool canSkipTip;
		protected bool canHide;
		protected bool waitToShowMessage;
		protected ChefTextData chefData;
		
		
		protected void Start () 
		{
			SetTipList();
		}
		
		/// <summary>
		/// Runs only while a bubble is visible. The first block sets canSkipTip after showTipTime.
		/// Reaching autoHideTipTime calls TapCharacter, which hides the bubble because isShowTip is
		/// still true.
		/// </summary>
		void Update () 
		{
			if (isShowTip)
			{
				if (!canSkipTip)
				{
					currentShowTime += Time.deltaTime;
					currentAutoHideTime += Time.deltaTime;
					if (currentShowTime >= showTipTime)
					{
						canSkipTip = true;
						currentShowTime = 0;
					}
				}
			}
			if (isShowTip)
			{
				currentAutoHideTime += Time.deltaTime;
				if (currentAutoHideTime >= autoHideTipTime)
				{
					canSkipTip = true;
					TapCharacter();
				}
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers();
			Refresh();
			tipBylevel = new List<TipData>() ;
		}

		public override void Refresh()
		{
			base.Refresh();

			if (avatarThumbnailUIController != null)
			{
				avatarThumbnailUIController.SetData(data);
				avatarThumbnailUIController.Init(true);
			}
		}

		protected override void BindEvents()
		{
			base.BindEvents();
			// The popup events are static, so UnBindEvents must remove these handlers; otherwise
			// the static delegates keep a reference to this controller.
			PopUpManagerImpl.OnPopUpShowed += OnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed += OnPopUpDismissed;
		}
		protected override void UnBindEvents()
		{
			PopUpManagerImpl.OnPopUpShowed -= OnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed -= OnPopUpDismissed;
			base.UnBindEvents();
		}

		public void SetData(ThumbnailData data)
		{
			this.data = data;
		}

		public void TapCharacter()
		{
			if (isShowTip || canHide)
			{
				HideTip();	
			}
		}

		public void ShowText(ChefTextData chefText)
		{
			StartCoroutine(showTextCoroutine(chefText));
		}

		protected IEnumerator showTextCoroutine(ChefTextData chefText)
		{
			// Because of the half-second delay, the checks below use the state at that later
			// moment, not the state when ShowText was called.
			yield return new WaitForSeconds(0.5f);
			if (!isShowTip)
			{
				if (chefText != null && chefText.texts.Count > 0 && !waitToShowMessage)
				{
					// Random.Range with int arguments excludes the upper bound, so with three
					// texts the index is 0, 1 or 2; the chosen entry is a localization key.
					string text = chefText.texts[Random.Range(0, chefText.texts.Count)];
					tipText.text = LocalizationManagerImpl.instance.GetTextValueByKey(text);
					animator.SetTrigger("message_in");
					isShowTip = true;
					currentShowTime = 0;
					currentAutoHideTime = 0;
					canSkipTip = false;
					canHide = false;
					// A line that is shown replaces any line queued while a special-offer popup
					// was open.
					chefData = null;
				}
				else if (waitToShowMessage)
				{
					// Only the latest request is kept; OnPopUpDismissed replays it once the popup
					// closes.
					chefData = chefText;
				}
			}
		}

		protected void HideTip()
		{
			animator.SetTrigger("message_out");
			isShowTip = false;
			canHide = false;
		}
		
		#region GETTERS

		protected void SetTipList()
		{
			tipBylevel = new List<TipData> ();
			string currentLevelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId();
			LevelData gd2 = LevelManagerImpl.instance.GetLevelData (currentLevelId);
			// Level numbers come from parsing gameName. A current level that cannot be found
			// counts as 0, and a gameName that is not an integer makes int.Parse throw.
			int currentpLayerLevelNumber = gd2 != null && !String.IsNullOrEmpty(gd2.gameName) ? int.Parse(gd2.gameName) : 0;
			List<TipData> tempTipList = TipManagerImpl.instance.GetAllTips ();
			foreach (var tip in tempTipList)
			{
				LevelData gd = LevelManagerImpl.instance.GetLevelData(tip.minLevel);
				// A tip whose minimum level cannot be found gets int.MaxValue, so it is never
				// kept. The test is strict: at player level 5, a tip for level 5 is left out and a
				// tip for level 4 is kept.
				int tipLevelNumber = gd != null &&!String.IsNullOrEmpty(gd.gameName) ? int.Parse(gd.gameName) : int.MaxValue;
				if (currentpLayerLevelNumber > tipLevelNumber) 
				{
					tipBylevel.Add (tip);
				}
			}
			// With no eligible tips, selectedIndex keeps its previous value.
			if (tipBylevel != null && tipBylevel.Count > 0) {
				selectedIndex = Random.Range (0, tipBylevel.Count);
			}
		}

		#endregion
		private void OnPopUpDismissed(UIPopUpController popUpController)
		{
			// Only special-offer popups matter here; any other popup leaves the queued line alone.
			if (popUpController != null && popUpController.popUpType == PopUpType.SpecialOffer)
			{
				if (waitToShowMessage)
				{
					waitToShowMessage = false;
					ShowText(chefData);
				}
			}
		}

		private void OnPopUpShowed(UIPopUpController popUpController)
		{
			if (popUpController != null && popUpController.popUpType == PopUpType.SpecialOffer)
			{
				waitToShowMessage = true;
			}
		}
	}
}
