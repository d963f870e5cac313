/// <summary>
/// Holds MetaGame entities and treats Place as a unique component. The getters find the single
/// entity in the Place group, and SetPlace, ReplacePlace and RemovePlace create, update or destroy
/// that entity.
/// </summary>
public sealed class MetaGameContext : Entitas.Context<MetaGameEntity> {

    /// <summary>
    /// 48 is the number of components each entity has slots for, so every matcher index must be
    /// between 0 and 47. SafeAERC supplies each entity's reference counting.
    /// </summary>
    public MetaGameContext()
        : base(
            48,
            0,
            new Entitas.ContextInfo(
                "MetaGame",
                MetaGameComponentsLookup.componentNames,
                MetaGameComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity)
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity holds Place and throws if more than one does, so
    /// check hasPlace before reading place.
    /// </summary>
    public MetaGameEntity placeEntity { get { return GetGroup(MetaGameMatcher.Place).GetSingleEntity(); } }
    public Priravex.BSM.PlaceComponent place { get { return placeEntity.place; } }
    public bool hasPlace { get { return placeEntity != null; } }

    public MetaGameEntity SetPlace(string newId, Gamelogic.Grids2.GridPoint2 newDimension, float newMinProgresion) {
        if (hasPlace) {
            throw new Entitas.EntitasException("Could not set Place!\n" + this + " already has an entity with Priravex.BSM.PlaceComponent!",
                "You should check if the context already has a placeEntity before setting it or use context.ReplacePlace().");
        }
        var entity = CreateEntity();
        entity.AddPlace(newId, newDimension, newMinProgresion);
        return entity;
    }

    /// <summary>
    /// Adds the place when it is missing and overwrites it otherwise, so callers need no hasPlace
    /// check.
    /// </summary>
    public void ReplacePlace(string newId, Gamelogic.Grids2.GridPoint2 newDimension, float newMinProgresion) {
        var entity = placeEntity;
        if (entity == null) {
            entity = SetPlace(newId, newDimension, newMinProgresion);
        } else {
            entity.ReplacePlace(newId, newDimension, newMinProgresion);
        }
    }

    /// <summary>
    /// Destroys the whole entity, including any other components on it, and throws if no place
    /// exists.
    /// </summary>
    public void RemovePlace() {
        placeEntity.Destroy();
    }
}
