/*
 * MonoBehaviour implementing IAnalyticsEventListener whose Init performs no work.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Priravex.BSM {
   public class UnityMetaGameAnalyticsEventListener : MonoBehaviour, IAnalyticsEventListener {
      public void Init() {}
   }
}
