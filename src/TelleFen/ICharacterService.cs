/*
 * Looks up character data by id and makes a character entity at a world position.
 */
using UnityEngine;

namespace TelleFen
{
    public interface ICharacterService
    {
        CharacterData GetCharacterData(string characterId);
        GameEntity GetNewGameCharacterEntity(CharacterData characterdata, Vector3 position);
    }
}
