/*
 * Defines the price table with an empty field map, so its rows hold no typed columns. It offers
 * the same key lookups as the other tables: GetByKey indexes m_data directly, TryGetByKey checks
 * the key first, and GetRows copies every row into a new dictionary.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;

namespace ZalvaNex {
  public class DailyChanllengePriceTable : TableBase {
    public DailyChanllengePriceTable(System.Func<string, RowBase> rowFactory) : base(DailyChanllengePriceSchema.TableName, default(KeyType), null, rowFactory) {
      m_fields = new Dictionary<string, FieldBase> {
      };
    }

    public DailyChanllengePrice GetByKey(string key) {
      return m_data[key] as DailyChanllengePrice;
    }

    public bool TryGetByKey(string key, out DailyChanllengePrice row) {
      row = null;

      if (m_data.ContainsKey(key))
      {
        row = m_data[key] as DailyChanllengePrice;
        return row != null;
      }

      return false;
    }

    public Dictionary<string, DailyChanllengePrice> GetRows() {
      return m_data.ToDictionary(entry => entry.Key, entry => (DailyChanllengePrice)entry.Value);
    }
  }
}
