/*
 * Declares read, add, replace and remove access to a float life time component.
 */
using Entitas;
using TelleFen;

public interface ILifeTimeEntity
{
	LifeTimeComponent lifeTime { get; }
	bool hasLifeTime { get; }
	void AddLifeTime(float newValue);
	void ReplaceLifeTime(float newValue);
	void RemoveLifeTime();
}
