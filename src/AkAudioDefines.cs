/// <summary>
/// Members after Stop take implicit values 1 to 4 in declaration order, so reordering or inserting
/// changes their numbers.
/// </summary>
public enum AkActionOnEventType
{
    AkActionOnEventType_Stop = 0,	///< Stops the content.
    AkActionOnEventType_Pause,	///< Suspends the content processing (but does not destroy it).
    AkActionOnEventType_Resume,	///< Resumes the content processing.
    AkActionOnEventType_Break,	///< When breaking an AkMusicSwitch, AkStinger or AkMusicPlaylist, it continue playing up to its next exit cue instead of immediately.
    AkActionOnEventType_ReleaseEnvelope ///< Releases the envelope if this action is tied to a release trigger
}

public enum AkPreparationType
{
    Preparation_Load = 0,			/// Loads the headers and other prefetched data.
    Preparation_Unload = 1,			/// Unloads all the headers.
    Preparation_LoadAndDecode = 2	/// PCM specific, attempts to decode everything.
}

public enum AkMonitorErrorLevel
{
	ErrorLevel_Message = 1 << 0,	///< Display messages.
	ErrorLevel_Error = 1 << 1,	///< Display errors.
	/// <summary>
	/// 3 is the union of the two bits above; a new level bit would need adding here too.
	/// </summary>
	ErrorLevel_All = (1 << 0) | (1 << 1),	///< Display messages and errors.
}

/// Values that can be returned by AK::SoundEngine::GetAudioDeviceStatus.
/// 
public enum AkAudioDeviceState
{
    AkDeviceState_Active = 1 << 0,		///< The device has been selected by the sound engine and is providing audio. If needed, it can be switched to another device (example : USB headset removed, and output is active
    AkDeviceState_Disabled = 1 << 1,	///< The device has been disabled, for such reasons as the user disabled the audio device in control panel, but is still available on the system.
	AkDeviceState_NotPresent = 1 << 2, ///< Device was not detected on the system.
	AkDeviceState_Unplugged = 1 << 3,
	/// <summary>
	/// 15 is 1 | 2 | 4 | 8, the four state bits above; a new state bit would need this value
	/// raised.
	/// </summary>
	AkDeviceState_All = 15         ///< Flag for all the states
}

public enum AkBankContent 
{
	AkBankContent_StructureOnly = 0,
	AkBankContent_All = 1,
}

public enum AkBusHierarchyFlags
{
	AkBusHierarchy_Primary = 1 << 0,		///< Bus is used as a primary output (Main Mix, Main Mix VR ...).
	AkBusHierarchy_Secondary = 1 << 1,	///< Bus is used as a secondary output (Personal Audio)

	/// <summary>
	/// Bit 7 is 128; bits 2 to 6 are left unassigned between Secondary and IsMaster.
	/// </summary>
	AkBusHierarchy_IsMaster = 1 << 7,	///< Always on for the master bus
}

/// Panner Types
public enum AkPannerType
{
	Ak2D = 0,		///< Element will pan left and right.
	Ak3D = 1,		///< Element will pan left, right, front, back, above and below.
}

/// Query RTPC Values.
/// Enumerates the different querying scenarios.
public enum AkQueryRTPCValue
{
	RTPCValue_Default = 0,			/// Gets the default value for the RTPC ID, specific to the AkGameObjectID.
	RTPCValue_Global = 1,			/// Gets the global value for the RTPC, that is, not game object specific.
	RTPCValue_GameObject = 2,		/// Gets the game object specific value for the RTPC, if any, or default one otherwise.
	RTPCValue_PlayingID = 3,		/// Gets the value for the playing ID, if any, or the game object one otherwise.
	/// <summary>
	/// Unlike the query kinds above, 4 reports a failed query.
	/// </summary>
	RTPCValue_Unavailable = 4,		/// The query was unsucessful.
}

/// Panning rule  (Stereo setting: speakers or headphones)
public enum AkPanningRule
{
	AkPanningRule_Speakers = 0,		///< Panning law for speakers.
	AkPanningRule_Headphones = 1,	///< Panning law for headphones.
}

/// Group types (used when setting the Associated Switch Group ID for switch containers).
public enum AkGroupType
{
	AkGroupType_Switch = 0,			///< Regular switch group.
	AkGroupType_State = 1,			///< State group.
}

/// Diffraction flags. Combination of the following power of 2 values:
public enum AkDiffractionFlags
{
	DiffractionFlags_UseBuiltInParam = 1 << 0x00,	///< Default value - use built-in parameter.
	DiffractionFlags_UseObstruction = 1 << 0x01,	///< Use calculated obstruction value, ignored for Diffraction-only sounds.
	DiffractionFlags_CalcEmitterVirtualPosition = 1 << 0x03,	///< Use the calculated virtual position of the emitter
	/// <summary>
	/// Bit 2 (value 4) is not defined here, so the default works out to 1 | 2 | 8 = 11.
	/// </summary>
	DefaultDiffractionFlags = DiffractionFlags_UseBuiltInParam | DiffractionFlags_UseObstruction | DiffractionFlags_CalcEmitterVirtualPosition,
};

/// Multi-position types (used when setting the multi-position type for game objects)
/// Choose between having multiple "banks" of position data between emitter and listener(s) but having only one position per emitter-listener pair (AkMultiPositionType_MultiSources)
/// or having a single position data between the emitter and the listeners but setting multiple positions for the emitter (AkMultiPositionType_MultiDirections) to give the
/// impression of a wider sound source. DO NOT use bit-wise combination of the possible values, only one type is possible at a time.
/// Warning: Using aything other than AkMultiPositionType_SingleSource (default) for setting a game object's multi-position types is unsupported and will have no visible effect for sources 
/// playing through a Dynamic Mixer Plugin.
public enum AkMultiPositionType
{
	MultiPositionType_SingleSource = 0x0,	///< Emitter and Listener use a single position.
	MultiPositionType_MultiSources = 0x1,	///< Emitter and Listener use multiple positions, creating multiple emitter-listener paths.
	MultiPositionType_MultiDirections = 0x2		///< Listener uses a single position, Emitter uses multiple positions, creating multiple emitter-listener paths that share the same Listener. 
};

public enum AkPositionSourceType
{
	AkUserDef = 0,
	/// <summary>
	/// AkGameDef takes the implicit value 1, one past AkUserDef.
	/// </summary>
	AkGameDef,
}

// ConnectionType identifies the recipient of the send.
public enum AkConnectionType
{
	ConnectionType_Direct = 0,		// Direct to the listener of the pair (audio emitter)
	ConnectionType_GameDefSend = 1,		// Send to a reflect within the main mixing graph.
	ConnectionType_UserDefSend = 2, // Send to a reflect that is not within the main audio pipeline

}

public enum AkDynamicSequenceType
{
	DynamicSequenceType_SampleAccurate = 0, 
	DynamicSequenceType_NormalTransition = 1
}

// Channel ordering for sources.
public enum AkSourceChannelOrdering
{
	SourceChannelOrdering_Standard = 0,	// SMPTE ordering
	SourceChannelOrdering_Film = 1, // Film ordering is L R C LFE SL SR SB
	SourceChannelOrdering_FuMa = 2, // Furse Malham ordering
}

public enum AkChannelConfigType
{
	AK_ChannelConfigType_Anonymous = 0x0,
	AK_ChannelConfigType_Standard = 0x1,
	AK_ChannelConfigType_Ambisonic= 0x2,
}

// Channel ordering for devices
public enum AkChannelOrdering
{
	ChannelOrdering_Standard = 0,	// SMPTE ordering
	ChannelOrdering_RunTime = 1,	// Nonstandard ordering
}

///Memory pool creation attributes, allows to customize memory alignment and block management policy.
///Some preset alignments are available, such as natural platform alignment, SSE, and cache-line.
///Use lower 4 bits to specify the alignment (left shifted by 1), and higher bits to specify behavior modes.
///WARNING: Alignments are subject to platform specifications and capabilities. A fatal error will occur if an unsupported flag is used.
public enum AkMemPoolAttributes
{
	AkNoAlloc				= 0<<0,		///< No allocations done out of that pool
	AkMalloc				= 1<<0,		///< Standard malloc/free (default)
	/// <summary>
	/// Same value as AkMalloc; masking with 1 gives 1 for a malloc pool and 0 for AkNoAlloc.
	/// </summary>
	AkAllocMask				= 1<<0,		///< Alloc mask that extracts whether it is an alloc/malloc or a placement pool

	AkFixedSizeBlocksMode	= 1<<3,		///< The pool may be used as a fixed-size block allocator for its entire lifetime.
	/// <summary>
	/// Same bit as AkFixedSizeBlocksMode: AkMalloc | AkFixedSizeBlocksMode is 9, and 9 &amp; this
	/// mask is 8.
	/// </summary>
	AkBlockMgmtMask			= 1<<3		///< Block management policy mask.
}

public enum AkMeteringFlags
{
	AK_NoMetering = 0,
	AK_EnableBusMeter_Peak = 1,
	AK_EnableBusMeter_TruePeak = 2,
	AK_EnableBusMeter_RMS = 4,
	/// <summary>
	/// Value 8 is skipped, so KPower is 16; flags add when combined, e.g. Peak | RMS is 5.
	/// </summary>
	AK_EnableBusMeter_KPower = 16 //energy meter
}

public enum FlipMode
{
	RightToLeft = 0,
	/// <summary>
	/// Takes the implicit value 1.
	/// </summary>
	LeftToRight
}
