/*
 * Serializable offer kinds stored by index, with Normal at zero.
 */
using System;

namespace Priravex.BSM
{
    [Serializable]
    public enum OfferType
    {
        Normal,
        OTO,
        LOTO,
        ROTO,
        LO,
        CYCLE
    }
}
