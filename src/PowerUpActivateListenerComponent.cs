/// <summary>
/// Entitas component holding the list of IPowerUpActivateListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class PowerUpActivateListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IPowerUpActivateListener> value;
}
