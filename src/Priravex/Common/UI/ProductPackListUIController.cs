/*
 * Builds one ProductPackUIController per product that StoreManagerImpl.GetAvailableProducts
 * returns, each set by product id and placed under container. InitControllers clears and rebuilds
 * the packs. Refresh only redraws the packs already built, so a product added to the store shows
 * only after another init.
 */
using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Store list of the products shown in the store, one pack element each. Init rebuilds the
	/// list; Refresh only redraws the elements.
	/// </summary>
	public class ProductPackListUIController : UIController
	{
		public ProductPackUIController packTemplate;
		public Transform container;

		protected List<ProductPackUIController> _packs = new List<ProductPackUIController>();

		protected override void InitControllers()
		{
			base.InitControllers();

			Clean();

			List<ProductData> products = StoreManagerImpl.instance.GetAvailableProducts();
			// When the template, the container or the product list is missing, no packs are built,
			// and the old packs stay destroyed.
			if (packTemplate != null && container != null && products != null)
			{
				foreach (ProductData product in products)
				{
					ProductPackUIController pack = Instantiate(packTemplate);
					pack.transform.SetParent(container);
					pack.transform.localScale = Vector3.one;
					pack.SetData(product.id);
					pack.Init(true);
					_packs.Add(pack);
				}
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			foreach (ProductPackUIController pack in _packs)
			{
				if (pack != null)
					pack.Refresh();
			}
		}

		public void Clean()
		{
			foreach (ProductPackUIController pack in _packs)
			{
				if (pack != null)
					Destroy(pack.gameObject);
			}
			_packs.Clear();
		}
	}
}
