/*
 * Empty subclass of DBGameObject bound to DBData; it adds no members.
 */
using Priravex.Common.Data;

namespace TelleFen
{
    public class EditorTemplate : DBGameObject<DBData>
    {
    }
}
