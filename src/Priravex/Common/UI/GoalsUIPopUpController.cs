using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Priravex.Common.UI {
	/// <summary>
	/// Level goals preview that closes itself after lifeTime seconds.
	/// </summary>
	public class GoalsUIPopUpController : UIPopUpController {
		public const string LEVEL_KEY = "TITLETEXT_POPUP_PRELEVEL";

		public WinConditionListUIController winConditionListUIController;
		public AvatarUIController avatarUIController;

		public TextMeshProUGUI levelText;

		public float lifeTime = 3f;

		private float remainingTime;

		protected override void PreloadActions()
		{
			base.PreloadActions();
			// Initialized during preload so goals are ready before showing.
			Init(null, true);
		}

	protected override void Update()
		{
			base.Update();
			if (IsShowed) {
				// The remaining time restarts from lifeTime on each enable and close, so a reused
				// instance gets its full time on its next show; it counts only while shown. With the
				// default 3 and 60 fps, it closes after about 180 frames.
				remainingTime -= Time.deltaTime;
				if (remainingTime <= 0) {
					Close();
				}
			}

		}

		protected override void OnEnable()
		{
			base.OnEnable();
			remainingTime = lifeTime;
			PlayShowSoundFx();
		}

		protected override void CloseActions()
		{
			if (winConditionListUIController != null)
			{
				// Goal items are cleaned before the base close so a reshow starts empty.
				winConditionListUIController.Clean();
			}
			remainingTime = lifeTime;
			base.CloseActions();
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			if (avatarUIController != null) {
				avatarUIController.Init();
			}

			if (winConditionListUIController != null)
			{
				winConditionListUIController.SetData(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId(), null, Singleton<LevelManagerImpl>.instance.GetCurrentLevelWinConditions(), false, false, false);
				winConditionListUIController.Init();
			}

			if (levelText != null) {
				string levelId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelId();
				levelText.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey(LEVEL_KEY, Singleton<LevelManagerImpl>.instance.GetLevelName(levelId));
			}

		}

		protected override void setData(object data)
		{

		}
	}
}
