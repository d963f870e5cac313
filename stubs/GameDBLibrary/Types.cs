// Replacement for GameDBLibrary (the game DB library, not served anywhere): field/key kinds and value types.
namespace GameDBLibrary
{
    // The generated tables spell the same kinds several ways; each spelling is a member.
    public enum FieldType
    {
        String, STRING, StringField, StringKey, Text, LString, ID, RowId, Resource, System,
        Int, INT, Integer, INTEGER, Int32, Int64, _Int, SmallInt, Float, FLOAT, FloatNumber,
        Bool, BOOL, Boolean, BOOLEAN, _Bool,
        Enum, ENUM, EnumField, Enumerate, ValueType, Option, KeyType,
        Reference, REFERENCE, Ref, TableRef, Link, _Link, ForeignKeyField, ForeignKeyList, ExternalRow, ROW, KeyValue, Value,
        List, STRUCT, Vector2, Vector3
    }

    public enum KeyType
    {
        None, NONE, NoKey, KeyNone, String, STRING, _String, StringType, KeyString, CustomString, NAME_STRING,
        Reference, Foreign, ForeignKey, NotForeign, ChildKey, Primary, PRIMARY, ID, Unique, Internal, Local, Group, Key,
        SimpleKey, SingleKey, SingleColumn, SingleRow, MANUAL, Auto, AUTO, Generated, Custom, ENUM, DirectLink, ROW
    }

    public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
    public struct Vector3 { public float x, y, z; public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; } }
    public struct Vector4 { public float x, y, z, w; public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; } }
    public struct Color { public byte r, g, b, a; public Color(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; } }

    public abstract class Logger
    {
        public abstract void Log(string message);
        public abstract void LogError(string message);
        public abstract void LogException(System.Exception e);
    }

    public interface IWebRequest { }
    public interface IFormFactory { }

    public static class WebRequestHelper
    {
        public static IWebRequest Request { get; set; }
        public static IFormFactory FormFactory { get; set; }
    }

    // The encrypted binary DB form: both GameDB classes call it when loading a binary asset; no decoder
    // is written for it, so it refuses and their catch returns the error (the JSON form is imported).
    public static class BinaryGameDB
    {
        public static string Deserialize(byte[] bytes, string key, string salt)
        {
            throw new System.NotSupportedException("Binary game DBs are not supported; import the JSON form.");
        }
    }
}

// Namespaces the game imports (using / alias) without taking anything from them.
namespace GameDBLibrary.Encrypt { internal static class Namespace { } }
namespace GameDBLibrary.MetaMissions { internal static class Namespace { } }
namespace GameDBLibrary.Sagas { internal static class Namespace { } }
