using UnityEngine;

namespace Priravex.BSM {
   /// <summary>
   /// Controller of the AI gameplay scene; holds the id of the AI profile that plays it.
   /// </summary>
   public class AIController : MonoBehaviour {
      public static string aiProfileId;
   }
}
