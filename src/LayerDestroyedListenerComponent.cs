/// <summary>
/// Entitas component holding the list of ILayerDestroyedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class LayerDestroyedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ILayerDestroyedListener> value;
}
