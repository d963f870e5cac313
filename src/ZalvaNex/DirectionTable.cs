/*
 * Defines the direction table, declaring direction as a Vector2 field and directionAngle as Float,
 * and casts stored rows to Direction.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;

namespace ZalvaNex {
  public class DirectionTable : TableBase {
    public DirectionTable(System.Func<string, RowBase> rowFactory) : base(DirectionSchema.TableName, default(KeyType), null, rowFactory) {
      m_fields = new Dictionary<string, FieldBase> {
        { DirectionSchema.Fielddirection, new FieldBase(DirectionSchema.Fielddirection, FieldType.Vector2) },
        { DirectionSchema.FielddirectionAngle, new FieldBase(DirectionSchema.FielddirectionAngle, FieldType.Float) },
      };
    }

    public Direction GetByKey(string key) {
      return m_data[key] as Direction;
    }

    public bool TryGetByKey(string key, out Direction row) {
      row = null;

      if (m_data.ContainsKey(key))
      {
        row = m_data[key] as Direction;
        // A missing key and a row of another type both give false, with row left null.
        return row != null;
      }

      return false;
    }

    public Dictionary<string, Direction> GetRows() {
      // Throws InvalidCastException if any stored row is not a Direction.
      return m_data.ToDictionary(entry => entry.Key, entry => (Direction)entry.Value);
    }
  }
}
