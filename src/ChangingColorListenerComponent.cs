/// <summary>
/// Entitas component keeping a list of IChangingColorListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ChangingColorListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IChangingColorListener> value;
}
