/*
 * Provides phase handling for the gameState context. Phase data is looked up through the
 * DataManagerImpl singleton, and new phase entities are tagged with the current turn id. Starting
 * and finishing are done by creating command entities rather than changing phases directly.
 * StartPhase also raises the static OnPhaseInit event after it queues the start command.
 */
using Entitas;
using UnityEngine;
using System;
using ZalvaNexLogic;

namespace TelleFen
{
	public class UnityPhaseService : IPhaseService
	{
		protected GameStateContext _context;

		public static event Action<string>	OnPhaseInit;

		public UnityPhaseService(Contexts contexts)
		{
			_context = contexts.gameState;
		}

		public PhaseData GetPhaseData(string id)
		{		
			return Singleton<DataManagerImpl>.instance.GetPhaseData(id);
		}

		public GameStateEntity CreatePhaseEntity(string phaseId)
		{
			GameStateEntity entity = null;

			// The lookup goes through the service stored on the context rather than calling
			// GetPhaseData directly, and the method returns null when no data exists for the id.
			PhaseData data = _context.phaseService.instance.GetPhaseData(phaseId);
			if (data != null) {
				entity = _context.CreatePhase(data.id, data.startDelay, _context.turn.id);
			}

			return entity;
		}

		public void StartPhase(GameStateContext context, string phaseId)
        {
			context.CreatePhaseStartCommand(phaseId);

			if( OnPhaseInit != null )
				OnPhaseInit( phaseId );
		}

		public void FinishCurrentPhase(string turnId)
        {
			GameStateEntity phase = Contexts.sharedInstance.gameState.currentPhase.entity;
			
			// The phase is finished only when it belongs to the given turn, so a request made with
			// another turn's id leaves the current phase alone.
			if(phase != null && phase.phase.turnId.Equals(turnId)) {
				FinishPhase(phase);
			}
		}

		public void FinishPhase(GameStateEntity phaseEntity)
		{
			if (phaseEntity != null) {
				_context.CreatePhaseFinishCommand(phaseEntity);
			} else {
				Debug.LogWarning("[" + GetType().Name + "] The phase you are trying to finish is NULL.");
			}
		}

		public void RestartPhase(GameStateEntity phaseEntity)
		{
			// The old phase entity is marked destroyed and finished before a new phase with the
			// same id is started.
			phaseEntity.isDestroyed = true;
			phaseEntity.isFinished = true;
			StartPhase(Contexts.sharedInstance.gameState, phaseEntity.phase.id);
		}
	}
}
