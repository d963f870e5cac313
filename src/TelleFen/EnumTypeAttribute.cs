using System;

namespace TelleFen
{
    /// <summary>
    /// Marks a string field that holds an id of the given data type (an inspector drop-down of its
    /// ids, with an empty entry when includeEmpty).
    /// </summary>
    public class EnumTypeAttribute : Attribute
    {
        public EnumTypeAttribute(Type type, bool includeEmpty = true)
        {
        }
    }
}
