/*
 * Names the direction table, its vector and angle fields and its six row keys, which
 * DirectionTable and Direction use to address stored values.
 */
namespace ZalvaNex {
  public static class DirectionSchema {
    public static string TableName = "Direction";

    public static string Fielddirection = "direction";
    public static string FielddirectionAngle = "directionAngle";

    public static string KeyEast = "East";
    public static string KeyNorthEast = "NorthEast";
    public static string KeyNorthWest = "NorthWest";
    public static string KeySouthEast = "SouthEast";
    public static string KeySouthWest = "SouthWest";
    public static string KeyWest = "West";
  }
}
