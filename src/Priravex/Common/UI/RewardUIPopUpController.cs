/*
 * Plays the reveal of a MetaRewardResultData as a timed state machine and can offer a video that
 * doubles the coin part of the reward. ShowActions resets the index and state, picks one of four
 * result layouts by content count, prepares the chest, then enters the first state through
 * showNextState. showNextState fires animator triggers and schedules nextStepCoroutine, which
 * calls nextStep(true) after a delay. nextStep chooses the following state from _currentState, so
 * the two methods alternate until the result is shown. From the result, nextStep either opens the
 * video reward popup once or closes, and the video completion callback rebuilds the shown products
 * with doubled coin amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TelleFen;
using Priravex.BSM;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
    public class RewardUIPopUpController : UIPopUpController
    {
        //--------------------------------------------------------------------------------------------------

        public static event Action OnRewardShow;
        public static event Action OnRewardClosed;

        //-----<Constants>---------------------------------------------------------------------------------

        protected const string DEFAULT_CHEST_ID = "ChestDefault";
        protected const string SHOW_CARD_TRIGGER_EVENT = "PresentNewCard";

        protected const string TRIGGER_NEXT_STEP = "next_step";
        protected const string TRIGGER_SINGLE_OBJECT = "1Card";
        protected const string TRIGGER_CARD_OUT = "card_out";

        protected const string OPEN_CHEST_SOUNDTRIGGER = "PresentOpen";

        /// <summary>
        /// Static, so every instance of this popup shares its value; BackButtonActions only
        /// advances the sequence while it is false.
        /// </summary>
        public static bool directOpen = false;

        /// <summary>
        /// OpeningCard and ShowingCard, plus ClosingCard on timed advances, repeat once per content
        /// entry. SingleObject replaces that loop when the product holds one entry or none.
        /// </summary>
        public enum RewardState
        {
            Idle,
            OpeningChest,
            OpeningCard,
            ShowingCard,
            ClosingCard,
            ShowingResult,
            SingleObject
        }

        //-----<Visual Parameters>-------------------------------------------------------------------------

        [Header("Reward parameters")]
        public ProductUIController productCard;
        public ProductUIController productResultCard;
        //--
        public RewardContentUIController resultSingleContent;
        public RewardContentUIController resultNormalContent;
        public RewardContentUIController resultBigContent;
        public RewardContentUIController resultHugeContent;
        //--
        public MetaRewardChestUIController chestController;

        public int coinsToAdd; // Must save coins amount to avoid send them with reward

        //-------------------------------
        //-----<PRIVATE PARAMETERS>------------------------------------------------------------------------

        protected MetaRewardResultData _data;
        protected List<ProductUIController> _cachedCards;

        protected RewardState _currentState;
        /// <summary>
        /// Index of the next content entry to show as a card. ShowingCard increments it, and
        /// showResult sets it to -1.
        /// </summary>
        protected int _currentRewardIndex;

        protected RewardContentUIController _selectedRewardContent;

        protected VideoRewardData _videoReward;
        /// <summary>
        /// Once set, CanShowVideoReward returns false, so the video popup is opened at most once
        /// while the flag stays set.
        /// </summary>
        protected bool _videoRewardShowed;

        //-------------------------------

        public float openChestTime = 1.0f;
        public float openFirstCardTime = 1.0f;
        public float cardOpeningTime = 0.5f;
        public float timeBetweenCards = 2.0f;
        public float cardOutTime = 0.5f;
        public float resultStandByTime = 3f;

        //--------------------------------------------------------------------------------------------------

        protected override void BindEvents()
        {
            base.BindEvents();
            VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;
            VideoRewardManagerImpl.OnVideoRewardFailed += OnVideoRewardFailed;
            VideoRewardManagerImpl.OnVideoRewardSkipped += OnVideoRewardSkipped;
            DoubleRewardUIPopUpController.OnDoubleRewardClosed += OnDoubleRewardPopUpClosed;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
            VideoRewardManagerImpl.OnVideoRewardFailed -= OnVideoRewardFailed;
            VideoRewardManagerImpl.OnVideoRewardSkipped -= OnVideoRewardSkipped;
            DoubleRewardUIPopUpController.OnDoubleRewardClosed -= OnDoubleRewardPopUpClosed;
        }

        public override void Show(object data, bool forceInit = false)
        {
            // Override to avoid try to open a second Reward Popup when PopUpManager Queue is ready to show it again
            if (!IsShowed || forceInit)
            {
                base.Show(data, forceInit);
            }
        }

        //--------------------------------------------------------------------------------------------------

        protected override void ShowActions()
        {
            base.ShowActions();
            Singleton<SoundManagerImpl>.instance.PlaySound(OPEN_CHEST_SOUNDTRIGGER);

            // Setup Coins to Add on complete video variable
            coinsToAdd = 0;

            // Cleaning the previously selected layout before a new one is picked removes products
            // left from an earlier showing.
            if (_selectedRewardContent != null)
            {
                _selectedRewardContent.Clean();
            }

            if (chestController != null)
            {
                chestController.SetData(getChestData());
                chestController.Init();
            }

            // Index, state and card cache are reset on each showing, so a reused instance starts
            // again from the first card.
            _currentRewardIndex = 0;
            _currentState = RewardState.Idle;
            _cachedCards = new List<ProductUIController>();

            // The layout is chosen by content count: 0 or 1 entries use the single layout, 2 or 3
            // the normal one, 4 to 6 the big one, and 7 or more the huge one. For example, 5
            // entries pick resultBigContent. If any of the four is unassigned, none is hidden and
            // the previous selection stays in _selectedRewardContent.
            if (resultSingleContent != null && resultNormalContent != null && resultBigContent != null && resultHugeContent != null)
            {
                resultSingleContent.gameObject.SetActive(false);
                resultNormalContent.gameObject.SetActive(false);
                resultBigContent.gameObject.SetActive(false);
                resultHugeContent.gameObject.SetActive(false);

                switch (_data.product.productContent.Count)
                {
                    case 0:
                    case 1:
                        _selectedRewardContent = resultSingleContent;
                        break;
                    case 2:
                    case 3:
                        _selectedRewardContent = resultNormalContent;
                        break;
                    case 4:
                    case 5:
                    case 6:
                        _selectedRewardContent = resultBigContent;
                        break;
                    default:
                        _selectedRewardContent = resultHugeContent;
                        break;
                }

            }
            else
            {
                Debug.LogError("[" + GetType().Name + "] Unable to find all content platform needed (Single, Normal, Big and Huge). Please, set them up and try again.");
            }

            if (_selectedRewardContent != null)
            {
                _selectedRewardContent.Clean();
                _selectedRewardContent.Init();
                _selectedRewardContent.gameObject.SetActive(true);
            }

            directOpen = true;
            if (directOpen)
            {
                showNextState(RewardState.ShowingResult);
            }
            else
            {
                showNextState(RewardState.Idle);
            }

            // OnRewardShow is raised only after the first state has been entered.
            if (OnRewardShow != null)
            {
                OnRewardShow();
            }
        }


        //--------------------------------------------------------------------------------------------------
        //-----<PopUp child behaviour>-------------------------------------------------------------------------

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);

            // If scene is level
            int sceneIndex = SceneManager.GetActiveScene().buildIndex;
            if (sceneIndex == 4)
            {
                Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.SetChangingScene();
                Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu();
            }
        }

        /// <summary>
        /// OnRewardClosed listeners are notified before the base notification runs.
        /// </summary>
        protected override void NotifyOnClosed()
        {
            if (OnRewardClosed != null)
            {
                OnRewardClosed();
            }

            base.NotifyOnClosed();
        }

        //--------------------------------------------------------------------------------------------------

        protected override void setData(object data)
        {
            if (data != null && data is MetaRewardResultData)
            {
                _data = (MetaRewardResultData)data;
            }
        }

        protected override void BackButtonActions()
        {
            // When back-button handling is on and directOpen is false, the back button advances
            // one step through nextStep with showCloseCard false, so a showing card skips
            // ClosingCard.
            if (listenBackButtonActions && !directOpen)
            {
                nextStep();
            }

        }

        /// <summary>
        /// Continue reaches goOut through Invoke by its name, so renaming this method breaks that
        /// delayed call without a compile error.
        /// </summary>
        protected void goOut()
        {
            Close();
            Destroy(gameObject);
        }


        public void Continue() {

            // With a close animation, the close trigger plays and goOut closes and destroys the
            // object 0.3 seconds later. Without one, Close runs at once and the object is not
            // destroyed here.
            if (animator != null && !String.IsNullOrEmpty(closeTriggerName))
            {
                animator.SetTrigger(closeTriggerName);
            
                Invoke("goOut", 0.3f);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The chest is resolved in two steps. The meta reward found by _data.rewardId gives a
        /// system and a type, and those select the chest. If _data, the meta reward or that chest
        /// is missing, the chest under DEFAULT_CHEST_ID is used.
        /// </summary>
        protected MetaRewardChestData getChestData()
        {
            MetaRewardChestData result = null;
            if (_data != null)
            {

                MetaRewardData metaReward = DataManagerImpl.instance.GetMetaRewardData(_data.rewardId);
                if (metaReward != null)
                {
                    result = DataManagerImpl.instance.GetMetaRewardChestData(metaReward.system, metaReward.type);
                }

            }
            if (result == null)
            {
                result = DataManagerImpl.instance.GetMetaRewardChestData(DEFAULT_CHEST_ID);
            }

            return result;
        }

        public void nextStep(bool showCloseCard = false)
        {

            // Stopping all coroutines first cancels any pending timed advance, so a manual call
            // and the timer cannot both move the state forward.
            StopAllCoroutines();

            switch (_currentState)
            {
                case RewardState.Idle:
                    showNextState(RewardState.OpeningChest);
                    break;
                case RewardState.OpeningChest:
                    // One entry or none skips the card loop and shows the single object; 3 entries
                    // go to OpeningCard.
                    if (_data.product.productContent.Count > 1)
                    {
                        showNextState(RewardState.OpeningCard);
                    } else
                    {
                        showNextState(RewardState.SingleObject);
                    }
                    break;
                case RewardState.OpeningCard:
                    showNextState(RewardState.ShowingCard);
                    break;
                // Timed advances pass showCloseCard true and go through ClosingCard, while calls
                // without the argument move straight to the next card or to the result. With 3
                // entries the index reads 1, 2 and 3 after each ShowingCard; at 3,
                // thereAreMoreCards is false and the result follows.
                case RewardState.ShowingCard:
                    if (showCloseCard)
                    {
                        showNextState(RewardState.ClosingCard);
                    }
                    else
                    {
                        if (thereAreMoreCards())
                        {
                            showNextState(RewardState.OpeningCard);
                        }
                        else {
                            showNextState(RewardState.ShowingResult);
                        }
                    }
                    break;
                case RewardState.ClosingCard:
                    if (thereAreMoreCards())
                    {
                        showNextState(RewardState.OpeningCard);
                    }
                    else
                    {
                        showNextState(RewardState.ShowingResult);
                    }
                    break;
                case RewardState.ShowingResult:
                    // The doubling video is offered only if CanShowVideoReward allows it, and the
                    // popup then stays open for the video callbacks. Otherwise Continue closes it.
                    if (CanShowVideoReward())
                    {
                        _videoRewardShowed = true;
                        PopUpManagerImpl.instance.ShowPopUp((int)UIPopUpType.VIDEO_REWARD, _videoReward, false, false);
                    } else
                    {
                        Continue();
                    }
                    break;
                case RewardState.SingleObject:
                    if (CanShowVideoReward())
                    {
                        _videoRewardShowed = true;
                        PopUpManagerImpl.instance.ShowPopUp((int)UIPopUpType.VIDEO_REWARD, _videoReward, false, false);
                    } else
                    {
                        Continue();
                    }
                    break;
            }

        }

        /// <summary>
        /// Each state sets its animator trigger and schedules the next automatic step. The
        /// exceptions are ShowingResult and SingleObject, which schedule one only in the scene with
        /// build index 2; elsewhere they wait for a manual nextStep.
        /// </summary>
        protected void showNextState(RewardState newState)
        {
            _currentState = newState;

            switch (newState)
            {
                case RewardState.Idle:
                    StartCoroutine(nextStepCoroutine(openChestTime));
                    break;
                case RewardState.OpeningChest:
                    setAnimatorTrigger(TRIGGER_NEXT_STEP);
                    StartCoroutine(nextStepCoroutine(openFirstCardTime));
                    break;
                case RewardState.OpeningCard:
                    setAnimatorTrigger(TRIGGER_NEXT_STEP);
                    changeCard(_currentRewardIndex);
                    StartCoroutine(nextStepCoroutine(cardOpeningTime));
                    break;
                case RewardState.ShowingCard:
                    setAnimatorTrigger(TRIGGER_NEXT_STEP);
                    // The index advances here, after OpeningCard has set the card for the old
                    // index, so thereAreMoreCards compares the number of cards already shown.
                    ++_currentRewardIndex;
                    StartCoroutine(nextStepCoroutine(timeBetweenCards));
                    break;
                case RewardState.ClosingCard:
                    setAnimatorTrigger(TRIGGER_CARD_OUT);
                    StartCoroutine(nextStepCoroutine(cardOutTime));
                    break;
                case RewardState.ShowingResult:
                    setAnimatorTrigger(TRIGGER_NEXT_STEP);
                    showResult();

                    // If playing on the HQ scene
                    int sceneIndex = SceneManager.GetActiveScene().buildIndex;
                    if (sceneIndex == 2)
                    {
                        StartCoroutine(nextStepCoroutine(resultStandByTime));
                    }
                    break;
                case RewardState.SingleObject:
                    setAnimatorTrigger(TRIGGER_SINGLE_OBJECT);
                    changeCard(_currentRewardIndex);

                    // If playing on the HQ scene
                    int buildIndex = SceneManager.GetActiveScene().buildIndex;
                    if (buildIndex == 2)
                    {
                        StartCoroutine(nextStepCoroutine(resultStandByTime));
                    }
                    break;
            }
        }

        protected void changeCard(int rewardIndex)
        {
            // The guard requires rewardIndex to be no greater than the last entry's index. A
            // product id with no store data leaves the card unchanged.
            if (productCard != null && _data != null && _data.product != null && _data.product.productContent != null && _data.product.productContent.Count > 0 && _data.product.productContent.Count - 1 >= rewardIndex)
            {
                ProductContentData newProductContent = _data.product.productContent[rewardIndex];
                ProductData newProductData = StoreManagerImpl.instance.GetProductData(newProductContent.productId);
                if (newProductData != null)
                {
                    animator.SetTrigger("in");

                    // An entry of 50 whose product id does not contain "lives" or "Lives" shows
                    // "50 " followed by the localized name; lives products show only the name.
                    string name = (isAmountVisible(newProductData) ? newProductContent.amount.ToString() + " "
                                + LocalizationManagerImpl.instance.GetTextValueByKey(newProductData.gameName) : LocalizationManagerImpl.instance.GetTextValueByKey(newProductData.gameName));

                    productCard.SetData(name, newProductData.thumbnail, newProductData, string.Empty);
                    productCard.useFormatX = false;
                    productCard.Init();

                    // Play Product Card Sound
                    PlayShowCardSound();
                }
            }
        }

        public void PlayShowCardSound()
        {
            Singleton<SoundManagerImpl>.instance.PlaySound(SHOW_CARD_TRIGGER_EVENT);
        }

        /// <summary>
        /// Rebuilds the result layout from every content entry that has store data, then sets the
        /// card index to -1.
        /// </summary>
        protected void showResult()
        {
            animator.SetTrigger("resume_in");
            if (_selectedRewardContent != null)
            {
                _selectedRewardContent.Clean();

                if (productResultCard != null && _data != null && _data.product != null && _data.product.productContent != null && _data.product.productContent.Count > 0)
                {
                    foreach (ProductContentData productContent in _data.product.productContent)
                    {
                        ProductData productData = StoreManagerImpl.instance.GetProductData(productContent.productId);
                        if (productData != null)
                        {
                            _selectedRewardContent.AddProduct(productData, productContent.amount, false, false);
                        }
                    }
                    _selectedRewardContent.Refresh();
                }
            }
            _currentRewardIndex = -1;
        }

        protected bool isAmountVisible(ProductData productData)
        {

            // The check is case-sensitive, so only the two listed casings hide the amount; a null
            // product or an empty id also hides it.
            return (productData != null && !String.IsNullOrEmpty(productData.id) && !productData.id.Contains("lives") && !productData.id.Contains("Lives"));
        }

        protected bool thereAreMoreCards()
        {
            // True while the index is below the entry count; the index equals the cards already
            // shown because ShowingCard increments it.
            return (_currentRewardIndex < _data.product.productContent.Count);
        }

        /// <summary>
        /// Every scheduled advance passes showCloseCard true.
        /// </summary>
        protected IEnumerator nextStepCoroutine(float delay)
        {
            yield return new WaitForSeconds(delay);
            nextStep(true);
        }

        protected void setAnimatorTrigger(string triggerName)
        {
            // The animator is enabled before each trigger so the trigger fires even if it had been
            // disabled.
            if (animator != null)
            {
                animator.enabled = true;
                animator.SetTrigger(triggerName);
            }

        }

        //--------------------------------------------------------------------------------------------------
        //-----<VIDEO REWARD>-------------------------------------------------------------------------

        protected bool CanShowVideoReward()
        {
            // Also resolves _videoReward from the meta reward's type and system as a side effect.
            // If no meta reward is found, any _videoReward kept from an earlier call is the one
            // checked.
            if (_data != null && !_videoRewardShowed)
            {
                MetaRewardData rewardData = MetaRewardManagerImpl.instance.GetMetaRewardData(_data.rewardId);
                if (rewardData != null)
                {
                    _videoReward = VideoRewardManagerImpl.instance.GetDoubleVideoRewardData(rewardData.type, rewardData.system);
                }

                if (_videoReward != null)
                {
                    if (VideoRewardManagerImpl.instance.CanShowVideoReward(_videoReward))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected void ApplyVideoReward()
        {
            _selectedRewardContent.Clean();
            coinsToAdd = 0;

            // Only a DoubleVideoRewardData with the StarMissionDoubleCoins requisite adds products
            // back to the layout.
            if (_videoReward != null && (_videoReward is DoubleVideoRewardData))
            {
                // Double true Prize
                DubleVideoRewardRequisites requisites = ((DoubleVideoRewardData)_videoReward).requisites;
                switch (requisites)
                {
                    case DubleVideoRewardRequisites.StarMissionDoubleCoins:
                        // Double only Coins
                        if (_data != null && _data.product != null && _data.product.productContent != null && _data.product.productContent.Count > 0)
                        {
                            // Every entry is added back to the layout, but only soft-coin entries
                            // change. For those, the earlier coin amount is taken from the player,
                            // the entry's amount is doubled in place and applied again. For an
                            // entry of 50 coins, 50 are removed, the amount becomes 100, 100 are
                            // applied and coinsToAdd becomes 100. With several coin entries,
                            // coinsToAdd holds the amount of the last one.
                            _selectedRewardContent.CleanProducts();
                            foreach (ProductContentData productContent in _data.product.productContent)
                            {
                                if (productContent != null)
                                {
                                    ProductData productData = DataManagerImpl.instance.GetProductData(productContent.productId);

                                    // Apply only to Coins
                                    if (productData is ProductSoftCoinData)
                                    {
                                        // Remove Previous reward
                                        PlayerManagerImpl.instance.RemoveMoneyFromCurrentPlayer(productContent.amount);

                                        // Before applying reward, we multiply by 2 Product Amount
                                        productContent.amount += productContent.amount;
                                        StoreManagerImpl.instance.ApplyItemContent(productContent);

                                        // Setup coinsToAdd variable
                                        coinsToAdd = productContent.amount;
                                    }

                                    // Update Visual variables
                                    _selectedRewardContent.AddProduct(productData, productContent.amount, false, false);
                                }
                            }
                            _selectedRewardContent.Refresh();
                        }
                        break;
                }

            }
        }

        protected void OnVideoRewardSkipped(string videoRewardId)
        {
            // Callbacks for other videos are ignored, as are all callbacks when no video reward was resolved.
            if (!String.IsNullOrEmpty(videoRewardId) && _videoReward != null && _videoReward.id.Equals(videoRewardId))
            {
                StopAllCoroutines();
            }
        }

        protected void OnVideoRewardFailed(string videoRewardId)
        {
            // Uses the same id filter as the skip callback; a failed video only stops pending
            // timed advances, and the result stays as shown without doubling.
            if (!String.IsNullOrEmpty(videoRewardId) && _videoReward != null && _videoReward.id.Equals(videoRewardId))
            {
                StopAllCoroutines();
            }
        }

        protected void OnVideoRewardComplete(string videoRewardId)
        {
            // A completed video for the resolved reward stops pending advances and doubles the
            // coin entries through ApplyVideoReward.
            if (!String.IsNullOrEmpty(videoRewardId) && _videoReward != null && _videoReward.id.Equals(videoRewardId))
            {
                StopAllCoroutines();
                // Apply Video reward
                ApplyVideoReward();
            }
        }

        protected void OnDoubleRewardPopUpClosed()
        {
        }
    }
}
