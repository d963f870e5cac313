/*
 * Handles the what's-new phase: when the phase is activated, it decides whether to show the
 * what's-new pop-up for the running app version. The decision uses the updater data for
 * Application.version, the version stored under "WhatsNewVersion", and a minimum-level check. When
 * the pop-up is shown, the version is saved first and this system does not issue the finish
 * command. On every other path, it finishes the phase here.
 */
using Entitas;
using TelleFen;
using Priravex.Common.UI;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class WhatsNewPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        public WhatsNewPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyWhatsNew);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            bool showWhatsNew = false;

            // An empty result means no version has been stored yet.
            string lastVersionAppWhatsNewShown = PlayerPrefs.GetString("WhatsNewVersion", string.Empty);
            VersionUpdaterData.UpdaterData versionData = DataManager.instance.GetUpdaterData(Application.version);

            if (versionData != null)
            {
                // With a stored version, the pop-up shows only if that version differs from the
                // running one. Otherwise, with no stored version, only the updater flags and the
                // level check decide.
                if (!string.IsNullOrEmpty(lastVersionAppWhatsNewShown))
                {
                    bool hasShownWhatsNew = lastVersionAppWhatsNewShown.Equals(Application.version);
                    showWhatsNew = !hasShownWhatsNew && versionData.enabled && versionData.needWhatsNew && isMinLevelToShowWhatsNew(versionData.whatsNew);
                }
                else
                {
                    showWhatsNew = versionData.enabled && versionData.needWhatsNew && isMinLevelToShowWhatsNew(versionData.whatsNew);
                }

                // On the show path, the version is saved before the pop-up opens, so the next
                // activation in this version skips it. No finish command is issued on this path.
                if (showWhatsNew)
                {
                    PlayerPrefs.SetString("WhatsNewVersion", Application.version);

                    PopUpManagerImpl whatsNewPopUpManager = (PopUpManagerImpl)PopUpManager.instance;

                    whatsNewPopUpManager.ShowPopUp(60, versionData.whatsNew, true, true, false);
                }
                else
                {
                    _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                }
            }
            else
            {
                _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
            }
        }

        /// <summary>
        /// Returns true only when the what's-new entry names a minimum level and that level's
        /// gameName parses to a number the player's current level index has reached. A too-low
        /// index stores the current version under "WhatsNewVersion", which suppresses the pop-up
        /// for the rest of this version.
        /// </summary>
        private bool isMinLevelToShowWhatsNew(string whatsNewId)
        {
            bool show = false;
            if (!string.IsNullOrEmpty(whatsNewId))
            {
                //DESIGN INSTRUCTIONS : Search the WhatsNewData by whatsNewId from DataManager
                WhatsNewData whatsNewData = DataManager.instance.GetWhatsNewData(whatsNewId);
                if (whatsNewData != null && !string.IsNullOrEmpty(whatsNewData.minLevelToShow))
                {
                    //DESIGN INSTRUCTIONS : Search the min level count available for Whats New using the id define in : whatsNewData.minLevelToShow
                    int levelIndex = PlayerManager.instance.GetCurrentPlayerCurrentLevelIndex();
                    LevelData currentLevelMinLevel = LevelManager.instance.GetLevelData(whatsNewData.minLevelToShow);
                    if (currentLevelMinLevel != null)
                    {
                        int gameNameNum = -1;
                        int.TryParse(currentLevelMinLevel.gameName, out gameNameNum);
                        // For example, gameName "10" with level index 12 shows the pop-up. A level
                        // index of 4 does not, and the version is saved.
                        if(gameNameNum > -1 && levelIndex >= gameNameNum)
                        {
                            show = true;
                        }
                        else
                        {
                            //Saves the last version where the player has seen the WhatsNew
                            PlayerPrefs.SetString("WhatsNewVersion", Application.version);

                        }

                    }
                }
            }
            return show;
        }
    }
}
