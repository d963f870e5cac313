using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Once per frame: counts the frame and publishes the time service's delta time as the Tick
    /// that the delay, lifetime and movement systems react to.
    /// </summary>
    public sealed class TickUpdateSystem : IInitializeSystem, IExecuteSystem
    {
        private readonly GameStateContext _context;
        private readonly GameContext _gameContext;

        public TickUpdateSystem(Contexts contexts)
        {
            _context = contexts.gameState;
            _gameContext = contexts.game;
        }

        public void Initialize()
        {
            _context.ReplaceTick(0, 0f);
        }

        public void Execute()
        {
            float deltaTime = _gameContext.hasTimeService && _gameContext.timeService.instance != null
                ? _gameContext.timeService.instance.deltaTime : UnityEngine.Time.deltaTime;
            _context.ReplaceTick(_context.hasTick ? _context.tick.count + 1 : 0, deltaTime);
        }
    }
}
