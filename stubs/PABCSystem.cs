// Replaces PascalABC.NET's PABCSystem unit for this program: only the members that it calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace PABCSystem
{
  public static class PABCSystem
  {
    public static bool IsConsoleApplication = true;
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

    public static void Sleep(int ms)
    {
      Thread.Sleep(ms);
    }

    /// <summary>
    /// The nearest whole number; a half goes to the even one, as Pascal's Round does.
    /// </summary>
    public static int Round(double x)
    {
      return (int)Math.Round(x);
    }
  }
}

namespace PABCSystem_implementation______
{
  public static class PABCSystem_implementation______
  {
    /// <summary>
    /// The unit's initialiser. The fields above are set where they are declared, and this program
    /// needs nothing else from the unit.
    /// </summary>
    public static void Initialize()
    {
    }
  }
}
