/*
 * Services is a fixed bundle of service implementations, filled once by its constructor.
 * ServicesRegistrationFeature builds one registration system per service, each given the shared
 * contexts and its own service from that bundle. The Feature runs its systems in the order added,
 * so the systems for time, input, application, view, physics and sound come before camera, board
 * and the other game services.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public class Services
	{

		/// <summary>
		/// The fields are readonly, so the set of services is fixed once the object is built,
		/// though any of them can be null if null was passed.
		/// </summary>
		public readonly IViewService View;
		public readonly IApplicationService Application;
		public readonly ITimeService Time;
		public readonly IInputService Input;
		public readonly ICameraService Camera;
		public readonly IPhysicsService Physics;
		public readonly ISoundService Sounds;

		public readonly IBoardService Board;
		public readonly IEffectService Effect;
		public readonly IScoreService Score;
		public readonly ITurnService Turn;
		public readonly ILevelService Level;
		public readonly IPhaseService Phase;
		public readonly IPowerUpService PowerUp;
		public readonly IShooterService Shooter;
		public readonly Priravex.BSM.IAnalyticsService Analytics;
		public readonly ICharacterService Character;
		public readonly IMatchesFinderService MatchesFinder;

		
		/// <summary>
		/// Every parameter has a distinct interface type, so an argument in the wrong position
		/// generally fails to compile.
		/// </summary>
		public Services(IViewService view, IApplicationService application, ITimeService time, IInputService input, ICameraService camera, IPhysicsService physics, ISoundService sounds,
		                IBoardService board, IEffectService effect,
		                IScoreService score, ITurnService turn, ILevelService level,
		                IPhaseService phase,
		                IPowerUpService powerUp, IShooterService shooter, Priravex.BSM.IAnalyticsService analytics,
		                ICharacterService character,
		                IMatchesFinderService matchesFinder)
		{
			this.View = view;
			this.Application = application;
			this.Time = time;
			this.Input = input;
			this.Camera = camera;
			this.Physics = physics;
			this.Sounds = sounds;

			this.Board = board;
			this.Effect = effect;
			this.Score = score;
			this.Turn = turn;
			this.Level = level;
			this.Phase = phase;
			this.PowerUp = powerUp;
			this.Shooter = shooter;
			this.Analytics = analytics;
			this.Character = character;
			this.MatchesFinder = matchesFinder;
		}
	}
	
	public class ServicesRegistrationFeature : Feature
	{
		/// <summary>
		/// The name labels the Feature; the services object is read here but not stored.
		/// </summary>
		public ServicesRegistrationFeature(Contexts contexts, Services services, string name) : base(name)
		{
			// Each system captures its service at construction, and the Feature then runs its
			// systems in the order they appear here.
			Add(new RegisterTimeServiceSystem(contexts, services.Time));
			Add(new RegisterInputServiceSystem(contexts, services.Input));
			Add(new RegisterApplicationServiceSystem(contexts, services.Application));
			Add(new RegisterViewServiceSystem(contexts, services.View));
			Add(new RegisterPhysicsServiceSystem(contexts, services.Physics));
			Add(new RegisterSoundServiceSystem(contexts, services.Sounds));

			Add(new RegisterCameraServiceSystem(contexts, services.Camera));
			Add(new RegisterBoardServiceSystem(contexts, services.Board));
			Add(new RegisterEffectServiceSystem(contexts, services.Effect));
			Add(new RegisterScoreServiceSystem(contexts, services.Score));
			Add(new RegisterTurnServiceSystem(contexts, services.Turn));
			Add(new RegisterLevelServiceSystem(contexts, services.Level));
			Add(new RegisterPhaseServiceSystem(contexts, services.Phase));
			Add(new RegisterPowerUpServiceSystem(contexts, services.PowerUp));
			Add(new RegisterShooterServiceSystem(contexts, services.Shooter));
			Add(new RegisterCharacterServiceSystem(contexts, services.Character));
			
			Add(new RegisterMatchesFinderServiceSystem(contexts, services.MatchesFinder));
		}
	}
}
