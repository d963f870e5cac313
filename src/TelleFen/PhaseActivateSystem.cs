/*
 * Turns phase-activate command entities into activated phases. Each command names a phase entity,
 * which gets its activated flag. The HUD aim tip is shown for the wait-for-move phase and
 * cancelled for any other. Every command entity is flagged destroyed in the same pass, even when
 * its phase reference is null.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;
using Priravex.Common.UI;
using UnityEngine;

namespace TelleFen
{
    public sealed class PhaseActivateSystem : ReactiveSystem<GameStateEntity>
    {
        public PhaseActivateSystem(Contexts contexts) : base(contexts.gameState)
        {

        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.PhaseActivate.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                var phaseEntity = e.phaseActivate.phaseEntity;

                if (phaseEntity != null)
                {
                    // The per-phase logic systems collect on this flag being added, and each then
                    // filters on the phase id to decide whether to act.
                    phaseEntity.isActivated = true;

                    if (!phaseEntity.phase.id.Equals(PhaseSchema.KeyWaitForMove))
                    {
                        cancelAimTip ();
                    }
                    else
                    {
                        showAimTip ();
                    }

                }

				e.isDestroyed = true;
            }
        }


		void cancelAimTip()
		{
			// The scene is searched on every call; when no HUD controller is found, the tip is
			// left as it is.
			var hud =  UnityEngine.Object.FindObjectOfType<HUDUIController> ();
			if (hud != null) {
				hud.CancelAimTip ();
			}
		}

		void showAimTip()
		{
			var hud =  UnityEngine.Object.FindObjectOfType<HUDUIController> ();
			if (hud != null) {
				hud.ShowAimTip ();
			}
		}
    }
}
