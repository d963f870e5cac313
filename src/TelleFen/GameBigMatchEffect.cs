/*
 * Unity behaviour that, on any BigMatch, plays its particle system if one is assigned, plays the
 * BigMatch sound, and then consumes and destroys the entity that raised the event.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    public class GameBigMatchEffect : MonoBehaviour, IBigMatchListener {

		public ParticleSystem bigMatchParticles;

		protected GameEntity _entity;

        public void Start() {
			// The listener lives on an entity of its own created in Start, so BigMatch events
			// raised before Start runs are not heard.
			_entity = Contexts.sharedInstance.game.CreateEntity();
            _entity.AddBigMatchListener(this);
		}

		protected void PlayParticles() {
			if(bigMatchParticles != null) {
				bigMatchParticles.Play();
			}
		}

		public void OnBigMatch( GameEntity entity ) {
			PlayParticles();

			Singleton<SoundManagerImpl>.instance.PlaySound("BigMatch");

			// The handler owns the BigMatch entity's cleanup, marking it consumed and destroyed
			// once the effect plays.
			entity.isConsumed=true;
			entity.isDestroyed=true;
		}
	}
}
