// Stand-in for the UniAndroidPermission plugin: the device grants every permission it is asked about.
using System;

public enum AndroidPermission { WRITE_EXTERNAL_STORAGE }

public static class UniAndroidPermission
{
	public static bool IsPermitted(AndroidPermission permission) { return true; }

	public static void RequestPermission(AndroidPermission permission, Action onAllow = null, Action onDeny = null, Action onDenyAndNeverAskAgain = null)
	{
		onAllow?.Invoke();
	}
}
