/*
 * Each Execute writes one fixed delta time into the gameState context's FixedTick for other
 * systems to read.
 */
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Once per physics step: publishes the fixed delta time as the FixedTick.
    /// </summary>
    public sealed class FixedTickUpdateSystem : IExecuteSystem
    {
        private readonly GameStateContext _context;
        private readonly GameContext _gameContext;

        public FixedTickUpdateSystem(Contexts contexts)
        {
            _context = contexts.gameState;
            _gameContext = contexts.game;
        }

        public void Execute()
        {
            // The time service's fixedDeltaTime is used only when the service exists and its value
            // is above zero. Otherwise Unity's own Time.fixedDeltaTime is used; for example, a
            // service value of 0 falls back to Unity's setting.
            float fixedDeltaTime = _gameContext.hasTimeService && _gameContext.timeService.instance != null && _gameContext.timeService.instance.fixedDeltaTime > 0
                ? _gameContext.timeService.instance.fixedDeltaTime : UnityEngine.Time.fixedDeltaTime;
            _context.ReplaceFixedTick(fixedDeltaTime);
        }
    }
}
