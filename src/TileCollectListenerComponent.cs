/// <summary>
/// Entitas component storing an entity's list of ITileCollectListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class TileCollectListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ITileCollectListener> value;
}
