/// <summary>
/// Entity component holding the list of IShooterTileListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterTileListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterTileListener> value;
}
