/*
 * Declares read, add, replace and remove access to a float delay component.
 */
using Entitas;
using TelleFen;

public interface IDelayEntity
{
	DelayComponent delay { get; }
	bool hasDelay { get; }
	void AddDelay(float newValue);
	void ReplaceDelay(float newValue);
	void RemoveDelay();
}
