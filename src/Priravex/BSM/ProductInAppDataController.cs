/*
 * Maps ProductInApp rows one to one into ProductInAppData, holding the per-platform store ids, the
 * currency symbol and the price. Queries return null without a game database.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class ProductInAppDataController : DataController<ProductInAppData, ZalvaNex.ProductInApp> {
		public ProductInAppDataController() {
		}

		public override ProductInAppData Convert(ZalvaNex.ProductInApp dbData) {
			ProductInAppData data = null;
			if(dbData != null) {
				data = new ProductInAppData();
				// The product id is the row's Name; the store ids and the price are copied
				// unchanged.
				data.productId = dbData.Name;
				data.amazonId = dbData.amazonIdVal;
				data.androidId = dbData.androidIdVal;
				data.currencySymbol = dbData.currencySymbolVal;
				data.iOSId = dbData.iOSIdVal;
				data.realPrice = dbData.realPriceVal;
			}
			return data;
		}

		public override ZalvaNex.ProductInApp GetById(string id) {
			ZalvaNex.ProductInApp row = null;
			if(gameDB != null) {
				gameDB.ProductInAppTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<ProductInAppData> GetValues() {
			return gameDB != null ? GetValues(gameDB.ProductInAppTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.ProductInAppTable.GetRows()) : null;
		}

		protected override void AddExtraData(ProductInAppData data) {
		}
	}
}
