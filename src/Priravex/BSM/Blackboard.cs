/*
 * Static access point that exposes the BlackboardImpl singleton through the shared Singleton base.
 */
using UnityEngine;

namespace Priravex.BSM {
   public class Blackboard : Singleton<BlackboardImpl> {
   }
}
