/*
 * Tap (zero) or Drag. Priravex.BSM declares a same-named enum, so importing both namespaces needs
 * qualification.
 */
namespace TelleFen
{
    public enum InputType { Tap, Drag }
}
