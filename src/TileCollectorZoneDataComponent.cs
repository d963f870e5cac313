/// <summary>
/// Entitas component storing one TelleFen.TileCollectorZoneData value on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class TileCollectorZoneDataComponent : Entitas.IComponent {

    public TelleFen.TileCollectorZoneData value;
}
