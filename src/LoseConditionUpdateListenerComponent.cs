/// <summary>
/// Entitas component holding the list of ILoseConditionUpdateListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class LoseConditionUpdateListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ILoseConditionUpdateListener> value;
}
