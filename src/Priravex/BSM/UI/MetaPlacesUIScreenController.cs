/*
 * Builds a scrollable list of place entries from the place definitions and the current player's
 * progress on each place. LoadData fetches and sorts the definitions and the player's places once,
 * but only if SetData has not already supplied them. InitControllers then calls Refresh, which
 * empties the container and adds one entry for each place flagged mustShow, followed by up to two
 * optional trailing prefabs. ShowPlaceMetaCompleted rebuilds the same list in a completed mode. In
 * that mode the place whose id matches the blackboard's completed id is marked Changed, and each
 * entry runs its transitions.
 */
namespace Priravex.BSM.UI
{
    using TelleFen;
    using Priravex.BSM;
    using DataManagerImpl = Priravex.BSM.DataManagerImpl;
    using Priravex.Common.UI;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Assertions;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;


    public class MetaPlacesUIScreenController : UIScreenController
    {

        /// <summary>
        /// Parent of every instantiated entry; clean destroys all of its children, so anything else
        /// placed under it is lost on each rebuild.
        /// </summary>
        [Header("Places Meta Parameters")]
        public Transform container;

        public MetaPlaceUIController placePrefab;
        public GameObject placeNext1Prefab;
        public GameObject placeNext2Prefab;

        /// <summary>
        /// Shared by LoadData, fill and getPlayerPlaceData; once it is non-null, LoadData keeps it
        /// instead of fetching again.
        /// </summary>
        protected MetaPlacePopUpData _data;


        protected override void LoadData()
        {
            base.LoadData();
            // Data handed in through SetData before loading takes priority; a fetch happens only
            // when nothing was set.
            if (_data == null)
            {
                _data = new MetaPlacePopUpData();
                _data.places = DataManagerImpl.instance.GetPlaceMetasData();
                // Uses PlaceMetaData's own ordering, which decides the order the entries appear in
                // the container.
                _data.places.Sort();
                _data.playerPlaces = PlayerManagerImpl.instance.GetCurrentPlayerPlacesMeta();
            }

        }

        protected override void InitControllers()
        {

            base.InitControllers();
            Refresh();
        }


        public override void Refresh()
        {
            base.Refresh();
            clean();
            fill();
        }

        /// <summary>
        /// Only the popup data is stored and the flag is ignored; nothing is redrawn until Refresh
        /// or ShowPlaceMetaCompleted runs.
        /// </summary>
        public void SetData(MetaPlacePopUpData popUpData, bool completed)
        {
            _data = popUpData;
        }

        public void ShowPlaceMetaCompleted()
        {
            clean();
            fill(true);
        }

        protected void clean()
        {
            if (container != null && container.childCount > 0)
            {
                // The count is read once and child 0 is removed on each pass; DestroyImmediate
                // detaches it at once, so the next child becomes index 0.
                for (int i = 0, count = container.childCount; i < count; i++)
                {
                    DestroyImmediate(container.GetChild(0).gameObject);
                }
            }
        }

        protected void fill(bool checkCompleted = false)
        {
            // With no data or an empty place list nothing is added, not even the trailing prefabs.
            if (_data != null && _data.places != null && _data.places.Count > 0)
            {
                foreach (PlaceMetaData placeMeta in _data.places)
                {
                    if (placeMeta.mustShow)
                    {
                        // Null when the player has no record for this place; getPlaceState then
                        // reports Locked.
                        PlayerPlaceData playerPlaceData = getPlayerPlaceData(placeMeta.id);
                        var placeInstance = Instantiate(placePrefab, container);
                        placeInstance.transform.localScale = Vector3.one;
                        var state = getPlaceState(playerPlaceData, checkCompleted);
                        placeInstance.SetData(new MetaPlaceUIController.MetaPlaceUIData(placeMeta, playerPlaceData, state));

                        placeInstance.Init(true);
                        // Transitions are run only in completed mode, after Init has applied the
                        // state.
                        if (checkCompleted)
                            placeInstance.CheckTransitions();
                    }
                }
                // The optional prefabs are added after all place entries, so they always sit last
                // in the container.
                if (placeNext1Prefab != null)
                {
                    var placeInstance = Instantiate(placeNext1Prefab, container);
                    placeInstance.SetActive(true);
                }

                if (placeNext2Prefab != null)
                {
                    var placeInstance = Instantiate(placeNext2Prefab, container);
                    placeInstance.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first player place whose non-empty id equals placeId, or
        /// null for an empty placeId, missing player data or no match.
        /// </summary>
        protected PlayerPlaceData getPlayerPlaceData(string placeId)
        {
            PlayerPlaceData result = null;
            if (!string.IsNullOrEmpty(placeId))
            {

                if (_data != null && _data.playerPlaces != null && _data.playerPlaces.Count > 0)
                {
                    foreach (PlayerPlaceData playerPlaceData in _data.playerPlaces)
                    {
                        if (playerPlaceData != null && !string.IsNullOrEmpty(playerPlaceData.id))
                        {
                            if (playerPlaceData.id.Equals(placeId))
                            {
                                result = playerPlaceData;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        protected ContentState getPlaceState(PlayerPlaceData playerPlace, bool checkCompleted)
        {
            // Example: a place with a Complete record whose id equals placeMetaCompletedId gives
            // Changed when checkCompleted is true and Complete otherwise. A place with no record
            // gives Locked in both modes.
            ContentState state = playerPlace != null ? playerPlace.state : ContentState.Locked;
            if (checkCompleted && playerPlace != null)
            {
                state = playerPlace.state == ContentState.Complete &&
                playerPlace.id.Equals(BlackboardImpl.instance.transientData.gameplay.placeMetaCompletedId) ? ContentState.Changed : playerPlace.state;

            }
            return state;

        }

        /// <summary>
        /// Holds the definition list and the player list; the constructor starts both as empty
        /// lists, so fresh instances are never null.
        /// </summary>
        public class MetaPlacePopUpData
        {
            public List<PlaceMetaData> places;
            public List<PlayerPlaceData> playerPlaces;

            public MetaPlacePopUpData()
            {
                places = new List<PlaceMetaData>();
                playerPlaces = new List<PlayerPlaceData>();
            }
        }


    }
}
