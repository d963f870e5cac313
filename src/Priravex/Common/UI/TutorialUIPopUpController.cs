using TelleFen;
using UnityEngine;

namespace Priravex.Common.UI {
	/// <summary>
	/// Level tutorial pop-up (PopUpType.Tutorial): hands the level's tutorial to its LevelTutorialUIController. An
	/// autoHide tutorial closes itself after autoHideTime, when its phase's LifeTime ends; any other waits for the
	/// player's Close, which ends the ShowLevelTutorial phase.
	/// </summary>
	public class TutorialUIPopUpController : UIPopUpController {
		public LevelTutorialUIController levelTutorialUIController;

		protected LevelTutorialData _data;
		protected float _hideTime;

		protected override void ShowActions()
		{
			base.ShowActions();
			Init(true);
			_hideTime = _data != null && _data.autoHide ? _data.autoHideTime : 0f;
		}

		protected override void Update()
		{
			base.Update();
			if (IsShowed && _hideTime > 0f) {
				_hideTime -= Time.deltaTime;
				if (_hideTime <= 0f) {
					Close();
				}
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			if (levelTutorialUIController != null) {
				levelTutorialUIController.SetData(_data);
				levelTutorialUIController.Init(true);
			}
		}

		protected override void CloseActions()
		{
			base.CloseActions();
			if (_data != null && !_data.autoHide) {
				Contexts.sharedInstance.gameState.currentPhase.entity.isFinishShowTutorialPhase = true;
			}
		}

		protected override void setData(object data)
		{
			_data = data as LevelTutorialData;
		}
	}
}
