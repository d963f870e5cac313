/// <summary>
/// Entity component holding the list of IShooterRemoveTileListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterRemoveTileListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterRemoveTileListener> value;
}
