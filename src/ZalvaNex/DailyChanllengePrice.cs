/*
 * Row type for the price table, adding no value accessors to RowBase.
 */
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class DailyChanllengePrice : RowBase {
    private GameDB m_gameDB;

    public DailyChanllengePrice(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }
  }
}
