/// <summary>
/// Implicitly 2, one past PositionOnly; inserting a member above it would shift this value.
/// </summary>
public enum Ak3DSpatializationMode
{
	AK_SpatializationMode_None = 0,	///< No spatialization, 2D
	AK_SpatializationMode_PositionOnly = 1,	///< Only spatialize position
	AK_SpatializationMode_PositionAndOrientation	///< Spatialize position and orientation
}
