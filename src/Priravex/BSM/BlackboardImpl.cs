/*
 * Owns the blackboard's transient data tree and rebuilds it, either whole or one section at a
 * time, so a flow can start again from fresh defaults.
 */
using UnityEngine;

using GameDBLibrary;
using TelleFen;

namespace Priravex.BSM {
   public class BlackboardImpl : MonoBehaviour { 
      /// <summary>
      /// Both properties return the same Singleton-held instance, so code may use either casing.
      /// </summary>
      public static BlackboardImpl instance { get { return Singleton<BlackboardImpl>.instance; } }
      public static BlackboardImpl Instance { get { return instance; } }

      public BlackboardTransientData transientData = new BlackboardTransientData();

      public void Init() {
      }

      /// <summary>
      /// Replaces every section at once; any code still holding a reference to an old section
      /// object keeps seeing its old values.
      /// </summary>
      public void Reset() {
         this.transientData = null;
         this.transientData = new BlackboardTransientData();
      }

      /// <summary>
      /// Each ResetX method swaps in a fresh object for one section and leaves the other sections
      /// untouched.
      /// </summary>
      public void ResetMeta() {
         this.transientData.meta = null;
         this.transientData.meta = new MetaGameTransientData();
      }
      public void ResetGameplay() {
         this.transientData.gameplay = null;
         this.transientData.gameplay = new GameplayTransientData();
      }

      public void ResetSaga() {
         this.transientData.saga = null;
         this.transientData.saga = new SagaTransientData();
      }

      public void ResetAI() {
         this.transientData.ai = null;
         this.transientData.ai = new AITransientData();
      }

      public void ResetInfinite() {
         this.transientData.infinite = null;
         this.transientData.infinite = new InfiniteTransientData();
      }

      public void ResetEvents() {
         this.transientData.events = null;
         this.transientData.events = new EventTransientData();
      }
   }
}
