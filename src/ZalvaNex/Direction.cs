/*
 * Wraps one direction row. directionVal casts the stored value to the library's Vector2 and
 * converts it with ToUnityVector, and directionAngleVal converts the stored angle to float, both
 * on every read.
 */
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class Direction : RowBase {
    private GameDB m_gameDB;

    public Direction(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }

    public UnityEngine.Vector2 directionVal {
      get { return ((GameDBLibrary.Vector2)GetValue(DirectionSchema.Fielddirection)).ToUnityVector(); }
    }

    public float directionAngleVal {
      get { return (float)System.Convert.ChangeType(GetValue(DirectionSchema.FielddirectionAngle), typeof(float)); }
    }
  }
}
