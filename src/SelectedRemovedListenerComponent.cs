/// <summary>
/// Entity component holding the list of ISelectedRemovedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SelectedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISelectedRemovedListener> value;
}
