/*
 * Holds the runtime model of a special offer and the controller that builds it from a
 * ZalvaNex.SpecialOffer database row. Convert copies the row's plain values, then resolves its
 * product, requirement and placement keys through the matching gameDB tables. The results become
 * nested SpecialOfferProductData, OfferRequeriment and SpecialOfferPlacementConfig objects, and
 * keys that are empty or not found are skipped. The other controller methods read the SpecialOffer
 * table and pass its rows to the base DataController helpers. Cloning the model gives a copy whose
 * products, requirement and placements are separate objects, while the tier entries stay shared
 * with the source.
 */
using TelleFen;
using TelleFen.Editor;
using Priravex.Common.Data;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Priravex.BSM
{
    //Special Offers
    [System.Serializable]
    public class SpecialOfferData : System.ICloneable
    {
        [JsonProperty("soId")]
        public string id;
        /// <summary>
        /// Convert fills this from the row's minimum client version value.
        /// </summary>
        [JsonProperty("vrs")]
        public string version;
        /// <summary>
        /// minLevel and maxLevel hold LevelData ids as strings, copied by Convert from the row's
        /// level keys.
        /// </summary>
        [JsonProperty("miL")]
        [EnumType(typeof(LevelData), false)]
        public string minLevel;
        [JsonProperty("mxL")]
        [EnumType(typeof(LevelData), false)]
        public string maxLevel;
        [JsonProperty("asO")]
        public string asociatedOffer;
        [JsonProperty("soty")]
        public OfferType type;
        [JsonProperty("psm")]
        public ProductSelectionMode productsSelectionMode;
        /// <summary>
        /// The JSON key eD maps to startDate and sD maps to endDate; both hold tick counts, as the
        /// notes beside them say.
        /// </summary>
        [JsonProperty("eD")]
        public long startDate; //time in ticks utc
        [JsonProperty("sD")]
        public long endDate; // Date in ticks utc
        [JsonProperty("cD")]
        public float cooldown;
        /// <summary>
        /// Clone copies this list but not its elements, so both copies refer to the same
        /// PlayerOfferTiers entries.
        /// </summary>
        [JsonProperty("ts")]
        public List<PlayerOfferTiers> tiers;
        /// <summary>
        /// Starts as RequerimentType.Default with amount 0, and keeps that default when Convert
        /// finds no requirement row.
        /// </summary>
        [JsonProperty("rQm")]
        public OfferRequeriment requeriment;

        [JsonProperty("prs")]
        public List<SpecialOfferProductData> products; //Offer products
        [JsonProperty("opc")]
        public List<SpecialOfferPlacementConfig> placements; //placements configurations

        /// <summary>
        /// Initializes a new instance of the <see cref="Priravex.BSM.SpecialOfferData"/> class.
        /// </summary>
        public SpecialOfferData()
        {
            // Every reference field starts non-null, so a default instance, which Convert returns
            // for missing input, can be read without null checks.
            id = string.Empty;
            version = string.Empty;
            minLevel = string.Empty;
            maxLevel = string.Empty;
            asociatedOffer = string.Empty;
            requeriment = new OfferRequeriment();
            productsSelectionMode = ProductSelectionMode.Normal;
            type = OfferType.Normal;
            startDate = 0;
            endDate = 0;
            cooldown = 0;
            tiers = new List<PlayerOfferTiers>();

            products = new List<SpecialOfferProductData>();
            placements = new List<SpecialOfferPlacementConfig>();
        }
        /// <summary>
        /// Clone this instance.
        /// </summary>
        public object Clone()
        {
            SpecialOfferData clon = new SpecialOfferData();
            // string.Clone returns the same instance, so these lines copy the reference; the only
            // change is that a null string becomes string.Empty.
            clon.id = (!string.IsNullOrEmpty(id) ? (string)id.Clone() : string.Empty);
            clon.version = (!string.IsNullOrEmpty(version) ? (string)version.Clone() : string.Empty);
            clon.maxLevel = (!string.IsNullOrEmpty(maxLevel) ? (string)maxLevel.Clone() : string.Empty);
            clon.minLevel = (!string.IsNullOrEmpty(minLevel) ? (string)minLevel.Clone() : string.Empty);
            clon.asociatedOffer = (!string.IsNullOrEmpty(asociatedOffer) ? (string)asociatedOffer.Clone() : string.Empty);
            // A null requirement stays null instead of being replaced by a default one.
            clon.requeriment = (requeriment != null ? (OfferRequeriment)requeriment.Clone() : null);
            clon.type = type;
            clon.productsSelectionMode = productsSelectionMode;
            clon.cooldown = cooldown;
            clon.endDate = endDate;
            clon.startDate = startDate;

            clon.products = new List<SpecialOfferProductData>();
            // Null products are dropped, so the copy can hold fewer entries than the source.
            if (products != null && products.Count > 0)
            {
                foreach (SpecialOfferProductData element in products)
                {
                    if (element != null)
                        clon.products.Add((SpecialOfferProductData)element.Clone());
                }
            }

            clon.tiers = new List<PlayerOfferTiers>();
            if(tiers != null && tiers.Count>0)
            {
                clon.tiers.AddRange(tiers);
            }

            clon.placements = new List<SpecialOfferPlacementConfig>();
            if (placements != null && placements.Count > 0)
            {
                foreach (SpecialOfferPlacementConfig element in placements)
                {
                    if (element != null)
                        clon.placements.Add((SpecialOfferPlacementConfig)element.Clone());
                }
            }
            return clon;
        }

        //Offer Requeriment for showing the SpecialOffer
        [System.Serializable]
        public class OfferRequeriment : System.ICloneable
        {
            /// <summary>
            /// type and amount are plain values, so Clone gives a full copy.
            /// </summary>
            public RequerimentType type;
            public int amount;

            public OfferRequeriment()
            {
                type = RequerimentType.Default;
                amount = 0;
            }
            public object Clone()
            {
                return new OfferRequeriment()
                {
                    type = this.type,
                    amount = this.amount
                };
            }
        }

        [System.Serializable]
        public class SpecialOfferThumbnailConfig : System.ICloneable
        {
            public string spriteId;
            public string atlasId;

            public SpecialOfferThumbnailConfig()
            {
                spriteId = string.Empty;
                atlasId = string.Empty;
            }
            public object Clone()
            {
                return new SpecialOfferThumbnailConfig()
                {
                    spriteId = !string.IsNullOrEmpty(spriteId) ? (string)spriteId.Clone() : string.Empty,
                    atlasId = !string.IsNullOrEmpty(atlasId) ? (string)atlasId.Clone() : string.Empty
                };
            }
        }

        [System.Serializable]
        public class SpecialOfferPlacementConfig : System.ICloneable
        {
            public Placement placement;
            public string bannerUrl;
            /// <summary>
            /// Null by default, but Convert always creates one, so code reading placements must
            /// allow for both.
            /// </summary>
            public SpecialOfferThumbnailConfig thumbnailConfig;

            public SpecialOfferPlacementConfig()
            {
                placement = Placement.Default;
                bannerUrl = string.Empty;
                thumbnailConfig = null;
            }
            public object Clone()
            {
                return new SpecialOfferPlacementConfig()
                {
                    placement = this.placement,
                    bannerUrl = !string.IsNullOrEmpty(bannerUrl) ? (string)bannerUrl.Clone() : string.Empty,
                    thumbnailConfig = thumbnailConfig != null ? (SpecialOfferThumbnailConfig)thumbnailConfig.Clone() : null
                };
            }
        }

    }
    /// <summary>
    /// Offer data controller.
    /// </summary>
    public class SpecialOfferDataController : DataController<SpecialOfferData, ZalvaNex.SpecialOffer>
    {
        #region implemented abstract members of DataController

        public override SpecialOfferData Convert(ZalvaNex.SpecialOffer dbData)
        {
            SpecialOfferData data = new SpecialOfferData();
            // With no database or no row the default instance comes back, with empty ids and
            // lists, never null.
            if (gameDB != null && dbData != null)
            {
                data.id = dbData.Name;
                data.version = dbData.minClientVersionVal;
                data.endDate = dbData.endDateVal;
                data.startDate = dbData.startDateVal;
                data.tiers = dbData.tiersVal;
                data.maxLevel = dbData.maxLevelKeyVal;
                data.minLevel = dbData.minLevelKeyVal;
                data.asociatedOffer = dbData.asociatedOfferKeyVal;
                data.cooldown = dbData.cooldownVal;
                data.productsSelectionMode = dbData.productSelectionModeVal;
                data.type = dbData.typeVal;

                //Products
                if (dbData.productsKeyVal != null && dbData.productsKeyVal.Count > 0)
                {
                    data.products = new List<SpecialOfferProductData>();
                    // For keys "p1", "" and "p2", where only p1 exists in the table, the result
                    // holds one product.
                    foreach (string productId in dbData.productsKeyVal)
                    {
                        ZalvaNex.SpecialOfferProduct dbProduct = null;

                        // Empty keys skip the lookup, so dbProduct stays null and the product is
                        // left out; keys not found in the table are left out the same way.
                        if (!string.IsNullOrEmpty(productId))
                            gameDB.SpecialOfferProductTable.TryGetByKey(productId, out dbProduct);

                        if (dbProduct != null)
                        {
                            SpecialOfferProductData product = new SpecialOfferProductData();
                            product.id = dbProduct.Name;
                            product.price = dbProduct.priceVal;
                            product.offerName = dbProduct.shopNameVal;
                            // The icon and in-app data are looked up through DataManagerImpl only
                            // when their key is non-empty, and are null otherwise. This differs
                            // from the constructor defaults, which are empty objects.
                            product.icon = !string.IsNullOrEmpty(dbProduct.iconKeyVal) ? Singleton<DataManagerImpl>.instance.GetThumbnailData(dbProduct.iconKeyVal) : null;
                            product.isInApp = dbProduct.isInAppVal;

                            List<SpecialOfferProductInfo> productList = new List<SpecialOfferProductInfo>();
                            // Each inner entry becomes a new SpecialOfferProductInfo with its
                            // amount and product key, in the row's order.
                            foreach (ZalvaNex.SpecialOfferProductInfo productInfo in dbProduct.productsVal)
                            {
                                SpecialOfferProductInfo restoreProduct = new SpecialOfferProductInfo();
                                restoreProduct.amount = productInfo.amountVal;
                                restoreProduct.productId = productInfo.productKeyVal;
                                productList.Add(restoreProduct);
                            }
                            product.products = productList;
                            product.inAppData = !string.IsNullOrEmpty(dbProduct.inAppDataKeyVal) ? Singleton<DataManagerImpl>.instance.GetInAppProductData(dbProduct.inAppDataKeyVal) : null;
                            data.products.Add(product);
                        }
                    }
                }
                //Requeriment
                if (!string.IsNullOrEmpty(dbData.requerimentKeyVal))
                {
                    ZalvaNex.SpecialOfferRequeriment dbRequeriment = null;
                    gameDB.SpecialOfferRequerimentTable.TryGetByKey(dbData.requerimentKeyVal, out dbRequeriment);

                    // Only a requirement row that is found replaces the default set by the
                    // constructor.
                    if (dbRequeriment != null)
                    {
                        SpecialOfferData.OfferRequeriment requeriment = new SpecialOfferData.OfferRequeriment();
                        requeriment.amount = dbRequeriment.amountVal;
                        requeriment.type = dbRequeriment.typeVal;

                        data.requeriment = requeriment;
                    }
                }

                //Thumbs config
                if (dbData.placementsKeyVal != null && dbData.placementsKeyVal.Count > 0)
                {
                    data.placements = new List<SpecialOfferData.SpecialOfferPlacementConfig>();
                    foreach (string placementId in dbData.placementsKeyVal)
                    {
                        ZalvaNex.SpecialOfferPlacement dbPlacementConfig = null;

                        // Unlike product keys, placement keys are looked up without an empty
                        // check; a key that is not found is skipped.
                        gameDB.SpecialOfferPlacementTable.TryGetByKey(placementId, out dbPlacementConfig);
                        if (dbPlacementConfig != null)
                        {
                            SpecialOfferData.SpecialOfferPlacementConfig placement = new SpecialOfferData.SpecialOfferPlacementConfig();
                            placement.placement = dbPlacementConfig.placementVal;
                            // Empty or null strings become string.Empty. The thumbnail config is
                            // always created, even when both of its ids are empty.
                            placement.bannerUrl = !string.IsNullOrEmpty(dbPlacementConfig.bannerUrlVal) ? (string)dbPlacementConfig.bannerUrlVal.Clone() : string.Empty;
                            placement.thumbnailConfig = new SpecialOfferData.SpecialOfferThumbnailConfig();
                            placement.thumbnailConfig.atlasId = !string.IsNullOrEmpty(dbPlacementConfig.atlasIdKeyVal) ? (string)dbPlacementConfig.atlasIdKeyVal.Clone() : string.Empty;
                            placement.thumbnailConfig.spriteId = !string.IsNullOrEmpty(dbPlacementConfig.spriteIdKeyVal) ? (string)dbPlacementConfig.spriteIdKeyVal.Clone() : string.Empty;
                            data.placements.Add(placement);
                        }
                    }
                }

            }
            return data;
        }

        public override ZalvaNex.SpecialOffer GetById(string id)
        {
            ZalvaNex.SpecialOffer dbData = null;
            if (gameDB != null)
            {
                // Returns null when there is no gameDB, otherwise whatever the table lookup yields
                // for the key.
                gameDB.SpecialOfferTable.TryGetByKey(id, out dbData);
            }
            return dbData;
        }

        public override List<SpecialOfferData> GetValues()
        {
            // Without gameDB this returns null rather than an empty list, as GetIds does, so
            // callers must check before iterating.
            if (gameDB != null)
            {
                return GetValues(gameDB.SpecialOfferTable.GetRows());
            }

            return null;
        }

        public override List<string> GetIds()
        {
            if (gameDB != null)
            {
                return GetDBIds(gameDB.SpecialOfferTable.GetRows());
            }
            return null;
        }

        protected override void AddExtraData(SpecialOfferData data)
        {

        }

        #endregion
    }
}
