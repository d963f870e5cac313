using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	/// <summary>
	/// Progress bar of a recipe: the completed levels of the recipe's map over all its levels.
	/// The fill effects animate the bar and raise OnFillEffectFinished at the end.
	/// </summary>
	public class RecipeBarUIController : UIController
	{
		public const string PROGRESS_FORMAT = "{0}/{1}";

		public static event Action OnFillEffectFinished;

		public Image fillImage;
		public TextMeshProUGUI progressText;

		protected RecipeData _data;
		protected bool _readyToUnlock;
		protected bool _isInitialFill;
		protected int _completedLevels;
		protected int _totalLevels;

		protected override void LoadData()
		{
			base.LoadData();

			_completedLevels = 0;
			_totalLevels = 0;

			List<MapLevelData> levels = _data != null ? MapManagerImpl.instance.GetAllMapLevels(_data.mapId) : null;
			if (levels != null)
			{
				_totalLevels = levels.Count;
				foreach (MapLevelData level in levels)
				{
					PlayerExtraMapLevelData playerLevel = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelData(level.levelId, _data.mapId);
					if (playerLevel != null && playerLevel.isCompleted)
						_completedLevels++;
				}
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		/// <summary>
		/// An initial fill starts empty and a recipe ready to unlock one level short of full, so
		/// the next fill effect animates up to the real progress.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();

			if (fillImage != null)
			{
				if (_isInitialFill)
					fillImage.fillAmount = 0;
				else if (_readyToUnlock)
					fillImage.fillAmount = _totalLevels > 0 ? (float)(_completedLevels - 1) / _totalLevels : 0;
				else
					fillImage.fillAmount = getProgress();
			}

			if (progressText != null)
			{
				progressText.text = string.Format(PROGRESS_FORMAT, _completedLevels, _totalLevels);
			}
		}

		public void SetData(RecipeData data, bool readyToUnlock, bool isInitialFill)
		{
			_data = data;
			_readyToUnlock = readyToUnlock;
			_isInitialFill = isInitialFill;
		}

		public void startInitialFillEffect(float time)
		{
			startFill(0, time);
		}

		public void startFillEffect(float time)
		{
			startFill(fillImage != null ? fillImage.fillAmount : 0, time);
		}

		protected void startFill(float from, float time)
		{
			StopAllCoroutines();
			StartCoroutine(fillCoroutine(from, getProgress(), time));
		}

		protected IEnumerator fillCoroutine(float from, float to, float time)
		{
			float elapsed = 0;
			while (elapsed < time)
			{
				if (fillImage != null)
					fillImage.fillAmount = Mathf.Lerp(from, to, elapsed / time);

				yield return null;
				elapsed += Time.deltaTime;
			}

			if (fillImage != null)
				fillImage.fillAmount = to;

			_isInitialFill = false;

			if (OnFillEffectFinished != null)
			{
				OnFillEffectFinished();
			}
		}

		protected float getProgress()
		{
			return _totalLevels > 0 ? (float)_completedLevels / _totalLevels : 0;
		}
	}
}
