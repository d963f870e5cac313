/*
 * Serializable modes for picking products: Normal, Random or Cycle, numbered zero to two.
 */
using System;

namespace Priravex.BSM {

    [Serializable]
    public enum ProductSelectionMode
    {
        Normal,
        Random,
        Cycle
    }
}
