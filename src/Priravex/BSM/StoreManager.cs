/*
 * Declares StoreManager as a Singleton of StoreManagerImpl with no members of its own.
 */
namespace Priravex.BSM {
  public class StoreManager : Singleton<StoreManagerImpl> {
  }
}
