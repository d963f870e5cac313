/// <summary>
/// Entitas component storing an entity's list of ITileDestroyListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class TileDestroyListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ITileDestroyListener> value;
}
