/// <summary>
/// Entitas component storing an entity's list of IYouDidItListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class YouDidItListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IYouDidItListener> value;
}
