/// <summary>
/// Entity component holding the list of ISyncRemovedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SyncRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISyncRemovedListener> value;
}
