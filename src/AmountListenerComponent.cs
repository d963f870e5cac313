/// <summary>
/// Entitas component keeping a list of IAmountListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class AmountListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IAmountListener> value;
}
