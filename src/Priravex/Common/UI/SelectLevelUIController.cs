/*
 * A button entry for one level. SetData stores a level id, Refresh shows it as the label, and
 * PlayLevel makes that level's JSON current, clears meta game UI when the meta game mode is
 * running, and switches scene.
 */
using TelleFen;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Implementation of <see cref="UIController"/> to 
	/// provide control to the <see cref="SelectLevelUIController"/>.
	/// </summary>
	public class SelectLevelUIController : UIController
	{
		protected string levelId;
		
		public Text nameText;
		
		protected override void InitControllers()
		{
			base.InitControllers();
			Refresh();
		}

		public override void Refresh()
		{
			// An empty id leaves the label as it is.
			if (false == string.IsNullOrEmpty(levelId))
			{
				if (null != nameText)
				{
					nameText.text = levelId;
				}
			}
		}

		public void SetData(string levelId)
		{
			this.levelId = levelId;
		}

		public void PlayLevel()
		{
			// The level must be current before the switch, because in-level controllers such as
			// the score display read it when they initialize.
			LevelManagerImpl.instance.SetCurrentLevelJson(LevelManagerImpl.instance.GetLevelJson(levelId, false));
			// Only the meta game mode is cleaned up. In any other mode the scene switches without
			// cleanup.
			if (null != GameManagerImpl.instance.CurrentGameMode && GameManagerImpl.instance.CurrentGameMode is Priravex.BSM.MetaGameGameMode)
			{
				Priravex.BSM.MetaGameGameMode metaGame = (Priravex.BSM.MetaGameGameMode)GameManagerImpl.instance.CurrentGameMode;
				if (null != metaGame.metaGameController)
				{
					// this cleans meta game popups, UI and effects in scene
					metaGame.metaGameController.Clean();
				}
			}
			LoadingManagerImpl.instance.SwitchScene(3, false);
		}
	}
}
