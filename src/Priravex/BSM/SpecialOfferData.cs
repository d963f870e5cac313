/*
 * Defines the serializable shapes of special-offer products and tiers, with short JSON property
 * names for storage. A product bundles a list of product-id and amount pairs with a price, icon,
 * name and in-app purchase data. A tier groups such products under a tier id and a banner. Cloning
 * the product data gives a copy that shares no products, in-app data or icon with its source.
 */
using TelleFen;
using TelleFen.Editor;
using Priravex.Common.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
    [Serializable]
    public class SpecialOfferProductData : DBData, System.ICloneable
    {
        [JsonProperty("prds")]
        public List<SpecialOfferProductInfo> products;
        [JsonProperty("iIa")]
        public bool isInApp;
        [JsonProperty("iAd")]
        public ProductInAppData inAppData;
        [JsonProperty("prc")]
        public float price;
        [JsonProperty("ic")]
        public ThumbnailData icon;
        [JsonProperty("spna")]
        public string offerName;

        public SpecialOfferProductData()
        {
            products = new List<SpecialOfferProductInfo>();
            inAppData = new ProductInAppData();
            price = 0;
            icon = new ThumbnailData();
            isInApp = false;
            offerName = string.Empty;
        }

        public object Clone()
        {
            // MemberwiseClone copies every field, including those inherited from DBData. The
            // reference fields are then replaced so the copy owns its own list and objects.
            SpecialOfferProductData clon = (SpecialOfferProductData)MemberwiseClone();
            clon.products = new List<SpecialOfferProductInfo>();

            if (products != null && products.Count > 0)
            {
                if (clon.products == null)
                {
                    clon.products = new List<SpecialOfferProductInfo>();
                }
                else
                {
                    clon.products.Clear();
                }
                foreach (SpecialOfferProductInfo element in products)
                {
                    // Null elements are dropped, so the copy can hold fewer entries than the
                    // source.
                    if (element != null)
                        clon.products.Add((SpecialOfferProductInfo)element.Clone());
                }
            }
            // A null inAppData or icon stays null in the copy instead of becoming a default
            // object.
            clon.inAppData = (inAppData != null ? (ProductInAppData)inAppData.Clone() : null);
            clon.price = price;
            clon.icon = (icon != null ? (ThumbnailData)icon.Clone() : null);
            clon.isInApp = isInApp;
            clon.offerName = offerName;
            return clon;
        }
    }
    #region SpecialOfferProductInfo
    [Serializable]
    public class SpecialOfferProductInfo
    {
        /// <summary>
        /// The EnumType attribute ties this value to ids of ProductData.
        /// </summary>
        [EnumType(typeof(ProductData), false)]
        public string productId;
        public int amount;

        public SpecialOfferProductInfo()
        {
            productId = string.Empty;
            amount = 0;
        }
        public object Clone()
        {
            // Both fields are a string and an int, so copying them gives a full, independent copy.
            return new SpecialOfferProductInfo()
            {
                amount = this.amount,
                productId = this.productId
            };
        }
    }
    #endregion

    [Serializable]
    public class SpecialOfferTierData : DBData
    {
        /// <summary>
        /// tierId takes its values from TierData, whose ids come from EditorHelper.getTiers.
        /// </summary>
        [JsonProperty("tId")]
        [EnumType(typeof(TierData), false)]
        public string tierId;

        [JsonProperty("bn")]
        public ThumbnailData banner;

        [JsonProperty("prs")]
        public List<SpecialOfferProductData> products;

        public SpecialOfferTierData()
        {
            tierId = string.Empty;
            banner = new ThumbnailData();
            products = new List<SpecialOfferProductData>();
        }
    }

    public class TierData : DBData, IEnumeration
    {
        public string[] getItemIds()
        {
            // Supplies the tier ids behind the EnumType attribute on tierId.
            return  EditorHelper.getTiers();
        }
    }
}
