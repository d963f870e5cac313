using Entitas;

public interface ISwitchListener
{
    /// <summary>
    /// changeToTile is a string; amplitude, time and delay are floats.
    /// </summary>
    void OnSwitch(GameEntity entity, string changeToTile, float amplitude, float time, float delay);
}
