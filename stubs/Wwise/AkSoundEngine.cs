// Stand-in for the Wwise sound engine: banks load at once with success, posted events are recorded, nothing plays.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum AKRESULT { AK_Success = 1 }

public static class AkSoundEngine
{
	public static readonly List<KeyValuePair<string, GameObject>> PostedEvents = new List<KeyValuePair<string, GameObject>>();
	public static bool IsSuspended { get; private set; }

	public static uint PostEvent(string eventName, GameObject gameObject)
	{
		PostedEvents.Add(new KeyValuePair<string, GameObject>(eventName, gameObject));
		return (uint)PostedEvents.Count;
	}

	public static AKRESULT Suspend() { IsSuspended = true; return AKRESULT.AK_Success; }
	public static AKRESULT WakeupFromSuspend() { IsSuspended = false; return AKRESULT.AK_Success; }
}

public static class AkBankManager
{
	public static readonly List<string> LoadedBanks = new List<string>();

	public static void LoadBankAsync(string name, Action<uint, IntPtr, AKRESULT, uint, object> callback)
	{
		// Wwise names a bank by the 32-bit FNV-1 hash of its lower-case name.
		uint id = 2166136261;
		foreach (char c in name.ToLowerInvariant()) id = (id * 16777619) ^ (byte)c;
		LoadedBanks.Add(name);
		callback?.Invoke(id, IntPtr.Zero, AKRESULT.AK_Success, 0, null);
	}

	public static void DoUnloadBanks() { LoadedBanks.Clear(); }
}
