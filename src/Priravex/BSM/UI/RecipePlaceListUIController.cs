/*
 * Builds a list of place rows, one per place definition, pairing each with the player's progress
 * record for that place. When no data has been given, LoadData fetches every place definition from
 * the data manager, sorts them with their default ordering, and fetches the player's place
 * records. Init then calls Refresh, which destroys the old rows before creating new ones.
 */
using UnityEngine;
using TelleFen;
using Priravex.Common;
using Priravex.Common.UI;
using Newtonsoft.Json;

namespace Priravex.BSM.UI
{
	public class RecipePlaceListUIController : UIController
	{

        public Transform  container;
        public MetaPlaceUIController placePrefab;


		/// <summary>
		/// LoadData fetches only while this is null, so a later LoadData keeps the lists from the
		/// first fetch.
		/// </summary>
		protected MetaPlacesUIScreenController.MetaPlacePopUpData _data;

        #region UIController
        protected override void LoadData()
        {
            base.LoadData();
            if (_data == null)
            {
                _data = new MetaPlacesUIScreenController.MetaPlacePopUpData();
                _data.places = DataManagerImpl.instance.GetPlaceMetasData();
                _data.places.Sort();
                _data.playerPlaces = PlayerManagerImpl.instance.GetCurrentPlayerPlacesMeta();
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }
        #endregion

        #region UIScreenController
        public override void Refresh()
        {
            base.Refresh();
            clean();
            fill();
        }
        #endregion

        #region private methods

        #region clean and fill
        protected void clean()
        {
            if (container != null && container.childCount > 0)
            {
                // The count is read once, and index 0 is destroyed on each pass, since
                // DestroyImmediate detaches that child at once and the next child shifts down into
                // its place.
                for (int i = 0, count = container.childCount; i < count; ++i)
                {
                      DestroyImmediate(container.GetChild(0).gameObject);
                }
            }
        }

        protected void fill()
        {
            if (_data != null && _data.places != null && _data.places.Count > 0)
            {
                // Rows follow the order of _data.places, which LoadData sorted. Each row gets the
                // place's player record and that record's state.
                foreach (var place in _data.places)
                {
                    var placePlayer = getPlayerPlaceData(place.id);
                    var placeController = Instantiate(placePrefab, container);
                    placeController.transform.localScale = Vector3.one;
                        
                    placeController.SetData(new MetaPlaceUIController.MetaPlaceUIData(place, placePlayer, placePlayer.state));
                    placeController.Init();

                }
            }
        }
        #endregion


        /// <summary>
        /// Returns the first player place record whose id equals placeId, or null when the id is
        /// empty, no data is loaded, or no record matches.
        /// </summary>
        protected PlayerPlaceData getPlayerPlaceData(string placeId)
        {
            PlayerPlaceData playerPlace = null;
            if (!string.IsNullOrEmpty(placeId) && _data != null && _data.playerPlaces != null && _data.playerPlaces.Count > 0)
            {
                foreach (var pPlace in _data.playerPlaces)
                {
                    if (pPlace != null && !string.IsNullOrEmpty(pPlace.id) && pPlace.id.Equals(placeId))
                    {
                        playerPlace = pPlace;
                        break;
                    }
                }
            }
            return playerPlace;
        }
			
		#endregion
	}
}
