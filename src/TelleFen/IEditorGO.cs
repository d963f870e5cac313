/*
 * Editor object contract: populate with or without DBData-derived data, and clean.
 */
using Priravex.Common.Data;

namespace TelleFen
{
    public interface IEditorGO
    {
        void Populate();
        void Populate<T>(T data) where T : DBData;
        void Clean();
    }
}
