using Entitas;

public interface IYouDidItListener
{
    /// <summary>
    /// Passes only the entity.
    /// </summary>
    void OnYouDidIt(GameEntity entity);
}
