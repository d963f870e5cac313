/*
 * Expires special offer cooldowns. Refresh walks the player's offer states, resets through
 * PlayerManager each timed offer whose cooldown has run out and announces it, then raises the
 * checked event once when the list is non-empty.
 */
using System;

namespace Priravex.BSM
{
    public class PlayerSpecialOffersChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, string> OnPlayerSpecialOfferChanged;
        public static event Action<PlayerData> OnPlayerSpecialOfferChecked;

        public PlayerSpecialOffersChecker() : base() { }

        public override void Refresh()
        {
            if (_data != null)
            {
                var offerData = _data.specialOffers;
                if (offerData != null && offerData.specialOffers != null && offerData.specialOffers.Count > 0)
                {
                    foreach (var state in offerData.specialOffers)
                    {
                        var specialOffer = Singleton<SpecialOfferManagerImpl>.instance.GetSpecialOffer(state.specialOfferId);
                        // LOTO and OTO offers, offers never shown and offers without a cooldown
                        // are skipped.
                        if (specialOffer != null && state.shownTimestamp > 0 && specialOffer.cooldown > 0 && !specialOffer.type.Equals(OfferType.LOTO) && !specialOffer.type.Equals(OfferType.OTO))
                        {
                            // The shown stamp is in ticks and the cooldown in hours: an offer
                            // shown at 10:00 with a cooldown of 24 expires after 10:00 the next
                            // day.
                            var initialDateTime = new DateTime(state.shownTimestamp);
                            var finalDateTime = initialDateTime.AddHours((double)specialOffer.cooldown);

                            if (DateTime.UtcNow > finalDateTime)
                            {
                                PlayerManager.instance.ResetSpecialOffersTimeAndState(state.specialOfferId, false);
                                OnPlayerSpecialOfferChanged?.Invoke(_data, state.specialOfferId);
                            }
                        }
                    }
                    OnPlayerSpecialOfferChecked?.Invoke(_data);
                }
            }
        }
    }
}
