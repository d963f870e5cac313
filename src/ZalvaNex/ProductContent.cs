/*
 * Wraps one ProductContent row, which pairs an integer amount with two foreign keys: packId into
 * ProductPackTable and productId into ProductTable. Each Val property re-reads its key and looks
 * it up on every access, and returns null for a null key.
 */
using System;

namespace ZalvaNex
{
    public class ProductContent : GameDBLibrary.RowBase
    {
        private GameDB m_gameDB;
        public ProductContent(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        public int amountVal
        {
            // ChangeType converts the stored value to int, so a numeric string such as "5" gives
            // 5.
            get { return (int)Convert.ChangeType(GetValue(ZalvaNex.ProductContentSchema.Fieldamount),typeof(int)); }
        }

        public string packIdKeyVal
        {
            get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductContentSchema.FieldpackId),typeof(string)); }
        }

        public ProductPack packIdVal
        {
            get { return packIdKeyVal == null ? null : m_gameDB.ProductPackTable.GetByKey(packIdKeyVal); }
        }

        public string productIdKeyVal
        {
            get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductContentSchema.FieldproductId),typeof(string)); }
        }

        public Product productIdVal
        {
            get { return productIdKeyVal == null ? null : m_gameDB.ProductTable.GetByKey(productIdKeyVal); }
        }
    }
}
