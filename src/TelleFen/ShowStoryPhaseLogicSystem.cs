/*
 * Runs when a ShowStory phase entity becomes Activated. In scenes with build index 2 or 3, it
 * looks up the story for the player's current level and shows it only if PlayerPrefs has not yet
 * marked that story id as seen. Input is re-enabled on the meta-game mode when one exists. When no
 * story is shown, or in any other scene, the phase is finished at once. When the story is shown,
 * this system does not finish the phase.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM;
using ZalvaNexLogic;
using UnityEngine;

namespace TelleFen 
{
	public sealed class ShowStoryPhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameStateContext _gameStateContext;

		public ShowStoryPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyShowStory);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			// Only the first activated entity is handled; the filter allows only non-finished
			// ShowStory phases through.
			GameStateEntity entity = entities[0];
			string id = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId();
			bool isMystery = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3;
			bool isClassic = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2;

			if(isClassic || isMystery){
				StoryData _data2 = Singleton<StoryManagerImpl>.instance.GetStoryDataLevel(id ,  isMystery);
				// An int of 0, which is also the default for a missing key, means the story has
				// not been shown. The key is set to 1 before showing, so each story id is shown
				// once on a given device.
				if(_data2 !=null && PlayerPrefs.GetInt(_data2.id , 0) == 0){
					if(Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode != null){
						Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.EnableInput(true);
					}
					PlayerPrefs.SetInt(_data2.id, 1);
					// This branch creates no phase finish command.
					Singleton<GameManagerImpl>.instance.CurrentGameMode.ShowStory(_data2);
				}else{
					if(Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode != null){
						Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.EnableInput(true);
					}
					_gameStateContext.CreatePhaseFinishCommand(entity);
				}
			}else{
				// Other scenes skip the story and finish the phase immediately.
				_gameStateContext.CreatePhaseFinishCommand(entity);
			}
		}

	}
}
