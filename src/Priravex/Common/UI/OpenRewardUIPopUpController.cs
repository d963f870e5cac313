/*
 * Reward opening popup: it shows a chest, reveals each product of _data one at a time on a single
 * card, then lists all of them in a summary. _rewardIndex holds the state: 0 up to the product
 * count means the next product to reveal, and -1 means the summary is showing. Continue advances
 * this state, from a button, from the back button or from the auto-open timer in Update. Once the
 * summary has shown for showResumeTime, Continue closes the popup and destroys it. The static
 * directOpen flag skips the reveal sequence and shows the quick summary straight away.
 */
using System.Collections;
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class OpenRewardUIPopUpController : UIPopUpController
    {
        protected const string DEFAULT_CHEST_ID = "ChestDefault";
        protected const string OPEN_REWARD_TRIGGER_EVENT = "PresentOpen";
        protected const string SHOW_CARD_TRIGGER_EVENT = "PresentNewCard";
        
        public ProductUIController productCard;
        public ProductUIController productResumeCard;
        public Transform resumenContent;
        public Transform resumenBigContent;
        /// <summary>
        /// Static and shared. When it is set, ShowActions goes straight to the summary and the back
        /// button does nothing.
        /// </summary>
        public static bool directOpen;

        public List<ProductUIController> cachedCards;
        public MetaRewardChestUIController chestController;

        public Priravex.BSM.MetaRewardResultData _data;
        
        /// <summary>
        /// Advanced only by OpenCardCoroutine after its delay. With 2 products, Continue reveals 0
        /// (index becomes 1), then 1 (index becomes 2), and the next Continue finds 2 &gt; Count -
        /// 1 = 1 and shows the summary, which sets -1.
        /// </summary>
        protected int _rewardIndex;
        protected float _currentshowResumeTime;
        protected float _currentAutoOpenTime;
        protected Transform _selectedTransform = null;

        public float autoOpenTime = 3f;
        public float showResumeTime = 2f;
        public float delayOpenAnimation = 1f;

        /// <summary>
        /// Runs the base back-button check, then the timers: while the summary shows it counts
        /// towards showResumeTime, after which Continue closes it; before that the next card opens
        /// by itself once autoOpenTime passes without a Continue.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (_rewardIndex == -1)
            {
                // This only accumulates; Continue compares it with showResumeTime before allowing
                // the popup to close.
                _currentshowResumeTime += Time.deltaTime;
            }
            else
            {
                _currentAutoOpenTime += Time.deltaTime;
                if (_currentAutoOpenTime >= autoOpenTime)
                {
                    Continue();
                }
            }
        }

        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
            if (chestController != null)
            {
                chestController.SetData(getChestData());
                chestController.Init(true);
            }

            _rewardIndex = 0;
            cachedCards = new List<ProductUIController>();

            // More than two products picks the larger summary area; for example, 3 products use
            // resumenBigContent.
            if (_data != null && _data.product != null && _data.product.productContent.Count > 2)
            {
                _selectedTransform = resumenBigContent;
            }
            else
            {
                _selectedTransform = resumenContent;
            }

            if (directOpen)
            {
                ShowDirectResume();
            }
        }

        protected override void BackButtonActions()
        {
            if (listenBackButtonActions && !directOpen)
            {
                Continue();
            }
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            // The summary exit animation is triggered before the base close.
            animator.SetTrigger("resume_out");
            base.Close(clearQueue);
        }

        protected override void setData(object data)
        {
            // Data of any other type, or null, leaves the previous _data in place.
            if (data != null && data is Priravex.BSM.MetaRewardResultData)
            {
                _data = (Priravex.BSM.MetaRewardResultData) data;
            }
        }

        public void Continue()
        {
            // On the summary, a Continue made before showResumeTime has passed does nothing.
            if (_rewardIndex != -1)
            {
                if (directOpen)
                {
                    ShowDirectResume();
                }
                else
                {
                    OpenReward(_rewardIndex);
                    // Resetting the timer gives the newly opened card a full autoOpenTime before
                    // Update advances again.
                    _currentAutoOpenTime = 0;
                }
            }
            else if (_currentshowResumeTime >= showResumeTime)
            {
                CleanCache();
                Close(false);
                _currentshowResumeTime = 0;
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// Looks up the reward by its id, then the chest by the reward's system and type. If any
        /// lookup gives null, it falls back to the DEFAULT_CHEST_ID chest.
        /// </summary>
        protected Priravex.BSM.MetaRewardChestData getChestData()
        {
            Priravex.BSM.MetaRewardChestData chestData = null;
            if (_data != null)
            {
                var rewardData = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetMetaRewardData(_data.rewardId);
                if (rewardData != null)
                {
                    chestData =
                        Singleton<Priravex.BSM.DataManagerImpl>.instance.GetMetaRewardChestData(rewardData.system,
                            rewardData.type);
                }
            }

            if (chestData == null)
            {
                chestData = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetMetaRewardChestData(DEFAULT_CHEST_ID);
            }

            return chestData;
        }

        protected void OpenReward(int productIndex)
        {
            // With no product content, nothing happens and _rewardIndex does not change.
            if (productCard != null && _data != null && _data.product != null && _data.product.productContent != null &&
                _data.product.productContent.Count > 0)
            {
                if (_data.product.productContent.Count - 1 >= productIndex)
                {
                    StartCoroutine(OpenCardCoroutine(productIndex));
                }
                else //resume
                {
                    ShowResume();
                }
            }
        }

        /// <summary>
        /// Builds one summary card per product whose store data is found, so products that fail the
        /// lookup are left out. The cards go under _selectedTransform, and _rewardIndex is set to
        /// -1 at the end, even when no card was built.
        /// </summary>
        void ShowResume()
        {
            animator.SetTrigger("resume_in");
            CleanCache();
            if (productResumeCard != null && _data != null && _data.product != null &&
                _data.product.productContent != null &&
                _data.product.productContent.Count > 0)
            {
                foreach (var productContentData in _data.product.productContent)
                {
                    var productData =
                        Singleton<Priravex.BSM.StoreManagerImpl>.instance.GetProductData(productContentData.productId);
                    if (productData != null)
                    {
                        var productUIController = Instantiate(productResumeCard);
                        // The name is the amount, a space and the localized name; an amount of 5
                        // gives "5 " followed by the text.
                        var productName = productContentData.amount + " " +
                                          Singleton<Priravex.BSM.LocalizationManagerImpl>.instance
                                              .GetTextValueByKey(productData.gameName);
                        productUIController.SetData(productName, productData.thumbnail, productData, string.Empty);
                        productUIController.useFormatX = true;
                        productUIController.transform.position = Vector3.zero;
                        productUIController.transform.localScale = Vector3.one;
                        productUIController.transform.SetParent(_selectedTransform);
                        productUIController.Init(true);
                        cachedCards.Add(productUIController);
                    }
                }
            }

            _rewardIndex = -1;
        }

        /// <summary>
        /// Unlike ShowResume, this sets -1 first, always parents the cards under resumenContent,
        /// and sets the scale after parenting.
        /// </summary>
        private void ShowDirectResume()
        {
            _rewardIndex = -1;
            animator.SetTrigger("quick_resume");
            CleanCache();
            if (productResumeCard != null && _data != null && _data.product != null &&
                _data.product.productContent != null &&
                _data.product.productContent.Count > 0)
            {
                foreach (var productContentData in _data.product.productContent)
                {
                    var productData =
                        Singleton<Priravex.BSM.StoreManagerImpl>.instance.GetProductData(productContentData.productId);
                    if (productData != null)
                    {
                        var productUIController = Instantiate(productResumeCard);
                        var productName = productContentData.amount + " " +
                                          Singleton<Priravex.BSM.LocalizationManagerImpl>.instance
                                              .GetTextValueByKey(productData.gameName);
                        productUIController.SetData(productName, productData.thumbnail, productData, string.Empty);
                        productUIController.useFormatX = true;
                        productUIController.transform.position = Vector3.zero;
                        productUIController.transform.SetParent(resumenContent);

                        productUIController.transform.localScale = Vector3.one;
                        productUIController.Init(true);
                        cachedCards.Add(productUIController);
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the children of resumenContent; the cachedCards list is not emptied.
        /// </summary>
        public void CleanCache()
        {
            if (resumenContent != null && resumenContent.childCount > 0)
            {
                var iterations = resumenContent.childCount;
                for (var i = 0; i < iterations; i++)
                {
                    Destroy(resumenContent.GetChild(0).gameObject);
                }
            }
        }

        public void PlayOpenRewardSound()
        {
            Singleton<SoundManagerImpl>.instance.PlaySound(OPEN_REWARD_TRIGGER_EVENT);
        }

        public void PlayShowCardSound()
        {
            Singleton<SoundManagerImpl>.instance.PlaySound(SHOW_CARD_TRIGGER_EVENT);
        }
        
        /// <summary>
        /// Triggers the card animation, waits delayOpenAnimation, then fills the single productCard
        /// and advances the index. If the product data is missing, the index stays the same, so the
        /// next Continue tries the same product again.
        /// </summary>
        private IEnumerator OpenCardCoroutine(int index)
        {
            var product = _data.product.productContent[index];
            var productData = Singleton<Priravex.BSM.StoreManagerImpl>.instance.GetProductData(product.productId);
            if (productData != null)
            {
                animator.SetTrigger("in");
                yield return new WaitForSeconds(delayOpenAnimation);
                var productName = product.amount + " " +
                                  Singleton<Priravex.BSM.LocalizationManagerImpl>.instance.GetTextValueByKey(
                                      productData.gameName);
                productCard.SetData(productName, productData.thumbnail, productData, string.Empty);
                productCard.useFormatX = true;
                productCard.Init(true);
                _rewardIndex++;
                PlayShowCardSound();
            }

            yield return null;
        }
    }
}
