/*
 * Builds the product list shown when continuing after a loss. InitControllers clears
 * parentContent, then creates one ProductUIController from the template for each product id in the
 * data's productContent. Each id is resolved through the store. Products missing from the store,
 * or without a thumbnail, get no entry.
 */
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
  public class ContinueLoseUIController : UIController
  {
    public Transform parentContent;
    public ProductUIController productTemplate;
    [SerializeField] protected ProductData data;

    protected override void LoadControllers()
    {
      base.LoadControllers();
    }

    protected override void InitControllers()
    {
      base.InitControllers();
      InstantiateProducts();
    }

    public override void Refresh()
    {
      base.Refresh();
    }

    protected void InstantiateProducts()
    {
      ResetContent();

      if (productTemplate != null && parentContent != null && data != null && data.productContent != null && data.productContent.Count > 0)
      {
        foreach (ProductContentData p in data.productContent)
        {
          ProductData product = StoreManagerImpl.instance.GetProductData(p.productId);

          if (product != null && product.thumbnail != null)
          {
            ProductUIController productInstance = Instantiate<ProductUIController>(productTemplate);

            productInstance.transform.SetParent(parentContent);
            // Position is set in world space and scale in local space, both after parenting.
            productInstance.transform.position = Vector3.zero;
            productInstance.transform.localScale = Vector3.one;
            productInstance.SetData("5 " + LocalizationManagerImpl.instance.GetTextValueByKey(product.gameName), product.thumbnail, product, string.Empty);
            productInstance.Init();
          }
        }
      }
    }

    public void ResetContent()
    {
      if (parentContent != null && parentContent.childCount > 0)
      {
        int childCount = parentContent.childCount;

        // Destroy is deferred to the end of the frame, so the children keep their indices while
        // the loop walks them.
        for (int i = 0; i < childCount; i++)
        {
          Destroy(parentContent.GetChild(i).gameObject);
        }
      }
    }

    /// <summary>
    /// The ProductContinueData is stored in the ProductData field; the list is rebuilt only on the
    /// next InitControllers.
    /// </summary>
    public void SetData(ProductContinueData data)
    {
      this.data = data;
    }
  }
}
