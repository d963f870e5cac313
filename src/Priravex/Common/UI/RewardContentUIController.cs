/*
 * Lays out reward product cards in up to two rows. AddProduct appends a product and amount to an
 * internal list and can clear the shown cards and rebuild. Refresh instantiates one
 * ProductUIController card per listed product, putting the first ones under topLine and the rest
 * under bottomLine. Products whose id contains "lives" or "Lives" are shown without an amount.
 */
using System;
using System.Collections.Generic;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
	public class RewardContentUIController : UIController{

		public class RewardProductUIData{
			public ProductData data;
			public int amount;
			
			/// <summary>
			/// With no arguments there is no product and the amount is 1.
			/// </summary>
			public RewardProductUIData(){
				data = null;
				amount = 1;
			}
			
			public RewardProductUIData( ProductData product, int amount ){
				data = product;
				this.amount = amount;
			}
		}

		public ProductUIController productResultCard;
		public int maxElements = 6;
		public Transform topLine;
		public Transform bottomLine;

		/// <summary>
		/// How many products go in the top row: half of maxElements when a bottom row exists (6
		/// gives 3), otherwise all of them.
		/// </summary>
		protected int _topLineMinElements;
		protected List<RewardProductUIData> _products;
		
		protected override void InitControllers(){
			base.InitControllers();
			Clean();
			// Set after the old cards are cleared. Refresh can only raise this value, never lower
			// it.
			_topLineMinElements = bottomLine != null ? maxElements / 2 : maxElements;
		}

		public override void Refresh(){
			base.Refresh();
			// _products must already exist, created by AddProduct or CleanProducts. With a bottom
			// row and maxElements 6, eight products give max(3, 4) = 4 top cards and 4 bottom
			// cards, while two products keep 3 and both go on top.
			_topLineMinElements = Mathf.CeilToInt(Mathf.Max(_topLineMinElements, _products.Count / 2));
			for(int i = 0, l = _products.Count; i < l; i++){
				RewardProductUIData p = _products[i];
				if( i < _topLineMinElements ){
					instantiateProduct( p, topLine );
				} else {
					instantiateProduct( p, bottomLine );
				}
			}
		}

		public void AddProduct( ProductData product, int amount, bool refreshContent = false, bool cleanContent = true ){
			if( _products == null ){
				_products = new List<RewardProductUIData>();
			}
			_products.Add( new RewardProductUIData( product, amount ) );
			// cleanContent defaults to true, so a rebuild starts from empty rows instead of adding
			// to cards already shown.
			if( cleanContent ){
				Clean();
			}
			if( refreshContent ){
				Refresh();
			}
		}
		
		protected void instantiateProduct( RewardProductUIData product, Transform container ){
			if( product != null ){
				// Each card is a new prefab instance, named after the localized product name,
				// re-parented under its row and reset to unit local scale.
				var productUIController = Instantiate( productResultCard );
				string productName = LocalizationManagerImpl.instance.GetTextValueByKey( product.data.gameName );
				productUIController.SetData( isAmountVisible( product.data ) ? product.amount.ToString() : string.Empty , product.data.thumbnail, product.data, string.Empty );
				productUIController.useFormatX = false;
				productUIController.name = productName;
				productUIController.transform.position = Vector3.zero;
				productUIController.transform.SetParent (container);
				productUIController.transform.localScale = Vector3.one;
				productUIController.Init(true);
			}
		}

		protected bool isAmountVisible( ProductData productData ){
			// The amount is hidden for a missing or empty id and for ids containing "lives" or
			// "Lives".
			return productData != null && !String.IsNullOrEmpty(productData.id) && !productData.id.Contains("lives") && !productData.id.Contains("Lives");
		}
		
		public void CleanProducts(){
			if( _products != null ){
				_products.Clear();
			}
			_products = new List<RewardProductUIData>();
		}
		
		public void Clean(){
			if (topLine != null && topLine.childCount > 0) {
				// Removes child 0 once for each initial child. DestroyImmediate detaches it at
				// once, so the next index 0 is the following child.
				for (int i = topLine.childCount; i > 0 ; --i)
				{
					DestroyImmediate(topLine.GetChild(0).gameObject);
				}
			}

			if (bottomLine != null && bottomLine.childCount > 0) {
				for (int i = bottomLine.childCount; i > 0 ; --i)
				{
					DestroyImmediate(bottomLine.GetChild(0).gameObject);
				}
			}
		}
	}
}
