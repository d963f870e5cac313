/// <summary>
/// Entity component holding the list of ISelectedEntityListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SelectedEntityListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISelectedEntityListener> value;
}
