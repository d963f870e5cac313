/// <summary>
/// Entity component holding the list of IShooterShootListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterShootListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterShootListener> value;
}
