/*
 * Tap (zero) or Drag. TelleFen declares a same-named enum, so code importing both namespaces must
 * qualify it.
 */
namespace Priravex.BSM {
    public enum InputType { Tap, Drag }
}
