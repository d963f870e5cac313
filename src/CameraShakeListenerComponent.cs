/// <summary>
/// Entitas component keeping a list of ICameraShakeListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class CameraShakeListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ICameraShakeListener> value;
}
