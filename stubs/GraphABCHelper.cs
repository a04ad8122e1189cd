// Replaces PascalABC.NET's GraphABCHelper unit for this program, which calls none of its members.
namespace GraphABCHelper_implementation______
{
  public static class GraphABCHelper_implementation______
  {
    /// <summary>
    /// The unit's initialiser: the unit holds nothing that this program uses.
    /// </summary>
    public static void Initialize()
    {
    }
  }
}
