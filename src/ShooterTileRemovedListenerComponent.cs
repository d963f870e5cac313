/// <summary>
/// Entity component holding the list of IShooterTileRemovedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterTileRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterTileRemovedListener> value;
}
