// Stand-in for the Wwise sound engine: banks load at once with success, nothing plays.
using System;
using UnityEngine;

public enum AKRESULT { AK_Success = 1 }

public static class AkSoundEngine
{
	static uint lastPlayingId;

	/// <summary>Each posted event gets a new playing id; nothing plays.</summary>
	public static uint PostEvent(string eventName, GameObject gameObject) { return ++lastPlayingId; }

	public static AKRESULT Suspend() { return AKRESULT.AK_Success; }
	public static AKRESULT WakeupFromSuspend() { return AKRESULT.AK_Success; }
}

public static class AkBankManager
{
	public static void LoadBankAsync(string name, Action<uint, IntPtr, AKRESULT, uint, object> callback)
	{
		// Wwise names a bank by the 32-bit FNV-1 hash of its lower-case name.
		uint id = 2166136261;
		foreach (char c in name.ToLowerInvariant()) id = (id * 16777619) ^ (byte)c;
		callback?.Invoke(id, IntPtr.Zero, AKRESULT.AK_Success, 0, null);
	}

	public static void DoUnloadBanks() { }
}
