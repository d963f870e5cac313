/*
 * Converts one database row type K, derived from RowBase, into a class type T.
 */
using Priravex.Common.Data;
using GameDBLibrary;

namespace TelleFen
{
    public interface IDBConverter<T, K> where T : class where K : RowBase
    {
        T Convert(K dbData);
    }
}
