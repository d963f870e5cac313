/// <summary>
/// Entity component holding the list of IRescueTileInitializeListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class RescueTileInitializeListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IRescueTileInitializeListener> value;
}
