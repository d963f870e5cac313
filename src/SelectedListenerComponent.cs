/// <summary>
/// Entity component holding the list of ISelectedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SelectedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISelectedListener> value;
}
