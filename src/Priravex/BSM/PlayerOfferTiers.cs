/*
 * Serializable spending tiers ordered from NoSpender (zero) up to Whale (four).
 */
using System;

namespace Priravex.BSM {
    [Serializable]
    public enum PlayerOfferTiers {
        NoSpender,
        MicroSpender,
        SmallSpender,
        AverangeSpender,
        Whale
    }
}
