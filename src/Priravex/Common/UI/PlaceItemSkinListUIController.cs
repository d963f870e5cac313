/*
 * Builds a list of skin entries for one item tier. InitializeSkins either reuses entries already
 * in placeItemSkinUIControllerList, or destroys entries it spawned earlier and instantiates one
 * skinPrefab per non-null skin under content. canClean records that the entries were spawned here,
 * so Clean removes only those entries. Refresh forwards to every entry in the list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class PlaceItemSkinListUIController : UIController 
	{
		protected ItemTierData data;
		protected bool canClean;
		protected bool isUpgrade;
		
		public Transform content;

		public PlaceItemSkinUIController skinPrefab;
		public List<PlaceItemSkinUIController> placeItemSkinUIControllerList;
	
		#region BaseController
		protected override void InitControllers ()
		{
			base.InitControllers ();
			
			InitializeSkins();
			
			Refresh();
		}
		#endregion
		
		#region Refresh
		public override void Refresh ()
		{
			base. Refresh ();
			
			if(placeItemSkinUIControllerList != null && placeItemSkinUIControllerList.Count > 0)
			{
				foreach(PlaceItemSkinUIController p in placeItemSkinUIControllerList)
				{
					p.Refresh();
				}
			}
		}
		#endregion
		
		public void InitializeSkins()
		{
			if(data != null && data.skins != null && data.skins.Count > 0)
			{
				// The reuse path pairs skin i with entry i, so the list needs at least as many
				// entries as there are skins.
				if(!canClean && placeItemSkinUIControllerList != null && placeItemSkinUIControllerList.Count > 0)
				{
					canClean = false;
				
					for(int i = 0; i < data.skins.Count; i++)
					{
						if(placeItemSkinUIControllerList[i] != null)
						{
							placeItemSkinUIControllerList[i].SetData(data.skins[i].id, data.tierId, data.itemId, isUpgrade);
							placeItemSkinUIControllerList[i].Init(true);
						}
					}
				}
				else if(content != null && skinPrefab != null)
				{
					// Removes previously spawned entries before the list is replaced, so repeated
					// calls do not stack duplicates under content.
					Clean();
					placeItemSkinUIControllerList = new List<PlaceItemSkinUIController>();
				
					canClean = true;
					
					foreach(ItemSkinData skin in data.skins)
					{
						if(skin != null)
						{
							PlaceItemSkinUIController placeItemSkinUIController = Instantiate<PlaceItemSkinUIController>(skinPrefab, content);
							// Resets the scale after parenting to content.
							placeItemSkinUIController.transform.localScale = Vector3.one;
							
							placeItemSkinUIController.SetData(skin.id, data.tierId, data.itemId, isUpgrade);
							placeItemSkinUIController.Init(true);
							
							placeItemSkinUIControllerList.Add(placeItemSkinUIController);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless canClean is set, so entries that were reused rather than spawned are
		/// never destroyed.
		/// </summary>
		public void Clean()
		{
			// Destroys the created objects and empties the list.
			if(canClean && (placeItemSkinUIControllerList != null && placeItemSkinUIControllerList.Count > 0))
			{
				int size = placeItemSkinUIControllerList.Count;
				
				for(int i = 0; i < size; i++)
				{
					Destroy(placeItemSkinUIControllerList[i].gameObject);
				}
				
				placeItemSkinUIControllerList.Clear();
			}
		}
		
		/// <summary>
		/// Only stores values. InitializeSkins, through Init, must run to rebuild the entries.
		/// </summary>
		public void SetData(ItemTierData data, bool isUpgrade)
		{
		    this.data = data;
			this.isUpgrade = isUpgrade;
		}
	}
}
