using System.Collections.Generic;
using UnityEngine;
using TelleFen;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Shows the character of the won level: the child named after the level's character id is
	/// switched on and the others off, then the win trigger plays.
	/// </summary>
	public class WinLevelCharacterUIController : UIController
	{
		public List<GameObject> characters;
		public Animator animator;
		public string winTriggerName = "win";

		protected string _levelId;
		protected string _characterId;

		protected override void LoadData()
		{
			base.LoadData();

			LevelJson level = !string.IsNullOrEmpty(_levelId) ? LevelManagerImpl.instance.GetLevelJson(_levelId) : null;
			_characterId = level != null && level.levelConfig != null ? level.levelConfig.characterId : null;
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (characters != null)
			{
				foreach (GameObject character in characters)
				{
					if (character != null)
						character.SetActive(character.name.Equals(_characterId));
				}
			}

			if (animator != null && !string.IsNullOrEmpty(winTriggerName))
			{
				animator.enabled = true;
				animator.SetTrigger(winTriggerName);
			}
		}

		public void setData(string levelId)
		{
			_levelId = levelId;
		}
	}
}
