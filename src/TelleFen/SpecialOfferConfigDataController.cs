/*
 * Maps rows of the logic database's specialOfferConfig table to SpecialOfferConfigData, which
 * holds one flag copied from the row's enable value. It also defines RemoteSpecialOfferData, a
 * versioned list of SpecialOfferData with short JSON keys. The controller follows the same lookup
 * pattern as the offer controller, but reads logicDB instead of gameDB.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{

	public class SpecialOfferConfigData : IEnumeration
	{
		public bool specialOffersEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelleFen.SpecialOfferConfigData"/> class.
        /// </summary>
        public SpecialOfferConfigData()
        {

        }

		/// <summary>
		/// Gets the item identifiers.
		/// </summary>
		/// <returns>The item identifiers.</returns>
		public string[] getItemIds()
		{
			// Returns null, so this type supplies no ids to anything that enumerates it.
			return null;
		}

	}

    /// <summary>
    /// Special offer configuration data controller.
    /// </summary>
	public class SpecialOfferConfigDataController : DataController<SpecialOfferConfigData, ZalvaNexLogic.specialOfferConfig>
	{

        #region implemented abstract members of DataController

        public override SpecialOfferConfigData Convert(ZalvaNexLogic.specialOfferConfig dbData)
        {
            // Unlike the offer controller, a null row yields null here rather than a default
            // instance.
            SpecialOfferConfigData data = null;
            if (dbData != null)
            {
                data = new SpecialOfferConfigData();
                data.specialOffersEnabled = dbData.enableVal;
            }
            return data;
        }

        public override ZalvaNexLogic.specialOfferConfig GetById(string id)
        {
            ZalvaNexLogic.specialOfferConfig dbData = null;
            if (logicDB != null)
            {
                // Only runs when logicDB exists; otherwise null is returned.
                logicDB.specialOfferConfigTable.TryGetByKey(id, out dbData);
            }
            return dbData;
        }

        public override List<SpecialOfferConfigData> GetValues()
        {
            // Returns null without logicDB, so callers must check before iterating.
            if (logicDB != null)
            {
                return GetValues(logicDB.specialOfferConfigTable.GetRows());
            }

            return null;
        }

        public override List<string> GetIds()
        {
            if (logicDB != null)
            {
                return GetDBIds(logicDB.specialOfferConfigTable.GetRows());
            }
            return null;
        }

		protected override void AddExtraData(SpecialOfferConfigData data)
		{

		}

        #endregion
    }
}

namespace Priravex.BSM
{
    #region Remote data

    //Special Offers
    [System.Serializable]
    public class RemoteSpecialOfferData : System.ICloneable
    {
        [Newtonsoft.Json.JsonProperty("sov")]
        public string version;
        [Newtonsoft.Json.JsonProperty("sos")]
        public List<SpecialOfferData> specialOffers;

        /// <summary>
        /// Initializes a new instance of the <see cref="Priravex.BSM.RemoteSpecialOfferData"/> class.
        /// </summary>
        public RemoteSpecialOfferData()
        {
            specialOffers = new List<SpecialOfferData>();
            version = string.Empty;
        }
        /// <summary>
        /// Clone this instance.
        /// </summary>
        public object Clone()
        {
            RemoteSpecialOfferData clon = new RemoteSpecialOfferData();

            // Strings are immutable, so the copy shares the version; a null version becomes
            // string.Empty.
            clon.version = (!string.IsNullOrEmpty(version) ? version : string.Empty);

            // Each offer is deep-cloned through SpecialOfferData.Clone and null entries are
            // dropped; a null or empty source list gives an empty list.
            if (specialOffers != null && specialOffers.Count > 0)
            {
                if (clon.specialOffers == null)
                {
                    clon.specialOffers = new List<SpecialOfferData>();
                }
                else
                {
                    clon.specialOffers.Clear();
                }
                foreach (SpecialOfferData element in specialOffers)
                {
                    if (element != null)
                        clon.specialOffers.Add((SpecialOfferData)element.Clone());
                }
            }
            return clon;
        }
    }
    #endregion
}
