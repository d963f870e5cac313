/*
 * Returns the item ids of an enumeration as a string array.
 */
namespace TelleFen
{
    public interface IEnumeration
    {
        string[] getItemIds();
    }
}
