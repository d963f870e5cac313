/// <summary>
/// Entitas component holding the list of IPowerUpDisableListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class PowerUpDisableListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IPowerUpDisableListener> value;
}
