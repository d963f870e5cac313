/*
 * Declares game-context components for a force, an impulse and a physics controller reference,
 * plus the systems that hand them to that controller. ApplyForceSystem is driven by the gameState
 * context: each time a FixedTick is added there, it pushes every entity that has both Force and
 * Physics into its controller as a continuous force. ApplyImpulseSystem instead reacts to an
 * Impulse being added, applies it once in impulse mode and removes the component. PhysicsFeature
 * registers only ApplyForceSystem.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	// ----------------------------------------------------------
	// Force
	// ----------------------------------------------------------
	[GameAttribute]
	public sealed class ForceComponent : IComponent
	{
		/// <summary>
		/// The applied vector is direction * magnitude and is not normalised, so direction (0,1,0)
		/// with magnitude 9.8 gives (0,9.8,0), and (0,2,0) with the same magnitude doubles it.
		/// </summary>
		public Vector3 direction;
		public float magnitude;
	}

	// ----------------------------------------------------------
	// Impulse
	// ----------------------------------------------------------
	[GameAttribute]
	public sealed class ImpulseComponent : IComponent
	{
		public Vector3 direction;
		public float magnitude;
	}

	// ----------------------------------------------------------
	// Physics
	// ----------------------------------------------------------
	[GameAttribute]
	public sealed class PhysicsComponent : IComponent
	{
		/// <summary>
		/// May be null; both apply systems skip an entity whose instance is null.
		/// </summary>
		public IPhysicsController instance;
	}
}


namespace TelleFen 
{	
	public class PhysicsFeature : Feature 
	{
		public PhysicsFeature(Contexts contexts, string name) : base(name)
		{
			Add(new ApplyForceSystem(contexts));
		}
	}

	[DontGenerate(true)]
	public sealed class AddRigidbodySystem : ReactiveSystem<GameEntity> 
	{
		public AddRigidbodySystem(Contexts contexts) : base(contexts.game) { }

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) 
		{
			return context.CreateCollector(GameMatcher.View.Added        ());
		}

		protected override bool Filter(GameEntity entity) 
		{
			return entity.hasView;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities) 
		{ }
	}


	[DontGenerate(true)]
	public sealed class ApplyForceSystem : ReactiveSystem<GameStateEntity> 
	{
		private readonly GameContext _context;
				
		private readonly IGroup<GameEntity> _forces;

		public ApplyForceSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;

			// The group is kept up to date by the context, so entities that gain Force and Physics
			// after construction are picked up on later ticks.
			_forces = _context.GetGroup(
				GameMatcher.AllOf(GameMatcher.Force, GameMatcher.Physics));
		 }

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			// The force is reapplied on every FixedTick for as long as the Force component stays
			// on the entity; it is never consumed here.
			return context.CreateCollector(GameStateMatcher.FixedTick.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return true;
		}

		protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities)
		{
			// The collected gameState entities only signal that a tick happened; their contents
			// are not read, and forces come from the group instead.
			if (entities != null && entities.Count > 0 && _forces != null && _forces.count > 0) {
				foreach(GameEntity entity in _forces) {
					if (entity.physics.instance != null) {
						entity.physics.instance.ApplyForce(
							entity.force.direction * entity.force.magnitude,
							ForceMode.Force);
					}
				}
			}
		}
	}

	public sealed class ApplyImpulseSystem : ReactiveSystem<GameEntity> 
	{
		public ApplyImpulseSystem(Contexts contexts) : base(contexts.game) { }

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) 
		{
			return context.CreateCollector(GameMatcher.Impulse.Added        ());
		}

		protected override bool Filter(GameEntity entity) 
		{
			return entity.hasPhysics;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities) 
		{
			foreach (var e in entities) 
			{
				// The components are checked again because they can be removed between collection
				// and execution.
				if (e.hasPhysics && e.hasImpulse && e.physics.instance != null) {
					e.physics.instance.ApplyForce(
						e.impulse.direction * e.impulse.magnitude,
						ForceMode.Impulse);
				}
				// Impulse is removed even when no controller is present, so each addition is used
				// up once; adding Impulse again triggers a new application.
				e.RemoveImpulse();
			}
		}
	}

}
