/*
 * Decides whether to show an event pop-up when the event-show phase activates. It checks only the
 * first active event from the remote event manager, and only while events are enabled and a stored
 * global flag is 0. From the event's start and end dates, it shows the progress pop-up during the
 * event or the preview pop-up in the day before the start, each unless that event's own key is
 * already set. Every other path finishes the phase at once, while a shown pop-up leaves the phase
 * open.
 */
using System;
using Entitas;
using System.Collections.Generic;
using ZalvaNexLogic;
using Priravex.Common;
using Priravex.Common.UI;
using UnityEngine;
using TelleFen;

namespace Priravex.BSM
{
    public sealed class EventShowPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public EventShowPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyEventShow);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            bool isStarted = false;
            bool isPreview = false;

            // Once the progress pop-up sets this flag to 1, every later activation skips the
            // checks and finishes the phase.
            int showed = PlayerPrefs.GetInt("pref_user_e", 0);
            
            if(Singleton<RemoteEventManagerImpl>.instance.IsEventsEnable() && showed == 0)
            {
                List<GameEventData> activeEvents = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvents();
                if(activeEvents != null && activeEvents.Count > 0)
                {
                    GameEventData activeEvent = activeEvents[0];
                
                    int hasShownEventProgress = PlayerPrefs.GetInt(activeEvent.id + "_Show", 0);
                    int hasShownEventProgressPreview = PlayerPrefs.GetInt(activeEvent.id + "_Prev_Show", 0);

                    // If either date is missing, both flags stay false and the phase simply
                    // finishes.
                    if(!string.IsNullOrEmpty(activeEvent.startDate) && !string.IsNullOrEmpty(activeEvent.endDate))
                    {
                        DateTime dateNow = DateTime.UtcNow;
       
                        DateTime eventDateStart = Convert.ToDateTime(activeEvent.startDate);

                        DateTime eventDateEnd = Convert.ToDateTime(activeEvent.endDate);

                        // Example: for an event starting at 12:00, the preview window opens at
                        // 12:00 the day before. At 08:00 on the start day the preview shows; at
                        // 13:00, before the end, the progress pop-up shows.
                        DateTime dayStart = eventDateStart.AddDays(-1);

                        // Both windows use strict bounds, so at exactly the start time neither
                        // pop-up shows.
                        if(dateNow > eventDateStart && dateNow < eventDateEnd && hasShownEventProgress == 0)
                        {
                            isStarted = true;
                        }

                        if(dateNow > dayStart && dateNow < eventDateStart && hasShownEventProgressPreview == 0)
                        {
                            isPreview = true;
                        }
                    }

                    if(isStarted)
                    {
                        Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.EVENT_PROGRESS, activeEvent, true, true, false);
                        // The progress pop-up sets the global flag rather than a per-event key, so
                        // it also blocks the checks for later events.
                        PlayerPrefs.SetInt("pref_user_e", 1);
                    }else
                    {
                       if(isPreview)
                       {
                            PlayerPrefs.SetInt(activeEvent.id + "_Prev_Show", 1);
                            Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.EVENT_PREVIEW,  activeEvent, true, true, false);
                       }else
                       {
                            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                       }
                    }
                }else
                {
                     _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                }
            }else
            {
                _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
            }
            return;
        }
    }
}
