/// <summary>
/// Entity component holding the list of ISourceListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SourceListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISourceListener> value;
}
