/// <summary>
/// Enumerates states a manager passes through; the default value is NONE.
/// </summary>
public enum IdfaManagerState{
	NONE,
	IDFA_OK,
	IDFA_FAKE,
	RETRIEVING_IDFA,
	INITIALIZING_IDFA
}
