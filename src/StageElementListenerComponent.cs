/// <summary>
/// Entity component holding the list of IStageElementListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class StageElementListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IStageElementListener> value;
}
