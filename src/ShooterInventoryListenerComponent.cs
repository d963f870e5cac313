/// <summary>
/// Entity component holding the list of IShooterInventoryListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterInventoryListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterInventoryListener> value;
}
