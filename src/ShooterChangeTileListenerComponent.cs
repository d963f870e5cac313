/// <summary>
/// Entity component holding the list of IShooterChangeTileListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShooterChangeTileListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShooterChangeTileListener> value;
}
