/// <summary>
/// Entitas component storing an entity's list of ITileCollectorZoneShowListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class TileCollectorZoneShowListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ITileCollectorZoneShowListener> value;
}
