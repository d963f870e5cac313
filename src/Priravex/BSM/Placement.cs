/*
 * Serializable placements, with Default at zero followed by MainMenu, Store and PreLevel.
 */
using System;

namespace Priravex.BSM
{
    [Serializable]
    public enum Placement
    {
        Default,
        MainMenu,
        Store,
        PreLevel
    }
}
