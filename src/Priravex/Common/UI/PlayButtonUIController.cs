using System;
using System.Collections;
using UnityEngine;
using TMPro;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Home play button showing the player's current level. ChangeLevel animates the switch to a
	/// new level and raises OnLevelChanged once the new level is shown.
	/// </summary>
	public class PlayButtonUIController : UIController
	{
		public static event Action OnLevelChanged;

		public TextMeshProUGUI levelText;
		public Animator animator;
		public string changeTriggerName = "change";
		public float changeLevelTime = 1f;

		protected string _levelId;
		protected PlayButtonState _state = PlayButtonState.ReadyToPlay;

		protected override void LoadData()
		{
			base.LoadData();

			_levelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId();
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (levelText != null && !string.IsNullOrEmpty(_levelId))
			{
				levelText.text = LevelManagerImpl.instance.GetLevelName(_levelId);
			}
		}

		/// <summary>
		/// Ignored while a change is already running.
		/// </summary>
		public void ChangeLevel()
		{
			if (_state == PlayButtonState.Changing)
				return;

			_state = PlayButtonState.ReadyToChange;

			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(changeLevelCoroutine());
			}
			else
			{
				finishChangeLevel();
			}
		}

		protected IEnumerator changeLevelCoroutine()
		{
			_state = PlayButtonState.Changing;

			if (animator != null && !string.IsNullOrEmpty(changeTriggerName))
			{
				animator.enabled = true;
				animator.SetTrigger(changeTriggerName);
			}

			yield return new WaitForSeconds(changeLevelTime);

			finishChangeLevel();
		}

		protected void finishChangeLevel()
		{
			LoadData();
			Refresh();

			_state = PlayButtonState.ReadyToPlay;

			if (OnLevelChanged != null)
			{
				OnLevelChanged();
			}
		}
	}
}
