using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Character service: character data from the data manager; a character entity is the
    /// character's prefab placed at a position.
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
            if (characterdata == null)
            {
                return null;
            }
            var entity = Contexts.sharedInstance.game.CreateEntity();
            entity.AddPosition(position);
            entity.AddAsset(characterdata.resourcePath);
            return entity;
        }
    }
}
