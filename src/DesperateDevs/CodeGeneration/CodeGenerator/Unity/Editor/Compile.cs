/*
 * Declares an empty internal class with no members or behavior.
 */
namespace DesperateDevs.CodeGeneration.CodeGenerator.Unity.Editor
{
	internal class Compile
	{
	}
}
