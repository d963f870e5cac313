/// <summary>
/// Enumerates content progress states; the default value 0 is None.
/// </summary>
public enum ContentState
{
	None = 0,
	Locked = 1,
	GettingUnlocked = 2,
	Unlocked = 3,
	GettingAvailable = 4,
	Available = 5,
	GettingComplete = 6,
	Complete = 7,
	Unavailable = 8,
	CompletedSpecial = 9,
	Changed = 10,
	CompleteAnimation = 11
}
