using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Character service: character data from the data manager, character entities from the
    /// character manager.
    /// </summary>
    public class UnityCharacterService : ICharacterService
    {
        public UnityCharacterService(Contexts contexts)
        {
        }

        public CharacterData GetCharacterData(string characterId)
        {
            return string.IsNullOrEmpty(characterId) ? null : Singleton<DataManagerImpl>.instance.GetCharacterData(characterId);
        }

        public GameEntity GetNewGameCharacterEntity(CharacterData characterdata, Vector3 position)
        {
            return characterdata == null ? null : Singleton<CharacterManagerImpl>.instance.GetNewGameCharacterEntity(characterdata, position);
        }
    }
}
