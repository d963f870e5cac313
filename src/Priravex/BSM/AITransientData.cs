/*
 * Serializable AI auto-mode state: an iteration counter starting at zero and a current level id
 * starting empty.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Priravex.BSM {
   [Serializable]
   public class AITransientData {
      public int autoModeCurrentIteration;
      public string autoModeCurrentLevelId;

      public AITransientData() {
         this.autoModeCurrentIteration = 0;
         this.autoModeCurrentLevelId = string.Empty;
      }
   }
}
