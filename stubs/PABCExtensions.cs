// Replaces PascalABC.NET's PABCExtensions unit for this program, which calls none of its members.
namespace PABCExtensions_implementation______
{
  public static class PABCExtensions_implementation______
  {
    /// <summary>
    /// The unit's initialiser: the unit holds nothing that this program uses.
    /// </summary>
    public static void Initialize()
    {
    }
  }
}
