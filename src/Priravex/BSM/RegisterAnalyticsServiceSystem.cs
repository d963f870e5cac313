/*
 * Entitas initialize system that installs the given analytics service on the game context, adding
 * or replacing the component so systems running later can reach it.
 */
using Entitas;
using UnityEngine;

namespace Priravex.BSM {
   public class RegisterAnalyticsServiceSystem : IInitializeSystem {
      readonly GameContext _context;
      readonly IAnalyticsService _service;

      public RegisterAnalyticsServiceSystem(Contexts contexts, IAnalyticsService service) {
         _context = contexts.game;
         _service = service;
      }

      public void Initialize() {
         _context.ReplaceAnalyticsService(_service);
      }
   }
}
