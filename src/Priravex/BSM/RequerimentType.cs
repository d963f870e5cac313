/*
 * Serializable requirement kinds tied to level wins and losses, with Default at zero.
 */
using System;

namespace Priravex.BSM {
    [Serializable]
    public enum RequerimentType {
        Default,
        LoseLevel,
        WinLevel,
        FirstVictory,
        WinAfterLose,
        LoseLevelCycle
    }
}
