using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Xunit;
using Map = International_Map_of_Horki_town.International_Map_of_Horki_town;

namespace International_Map_of_Horki_town.Tests
{
  /// <summary>
  /// Starts the program once, as Main does, on a thread of its own, from the folder that holds
  /// database/. Its main loop then runs for the whole test run.
  /// </summary>
  public sealed class ProgramFixture
  {
    public ProgramFixture()
    {
      Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
      var thread = new Thread(() =>
      {
        Map.EnsureRuntimeInitialized();
        Map.CreateObjects();
        Map.Run();
      });
      thread.IsBackground = true;
      thread.Start();
      Program.WaitFor(() => GraphABC.GraphABC.OnMouseMove != null, "the program's main loop to start");
    }
  }

  [CollectionDefinition("Program", DisableParallelization = true)]
  public sealed class ProgramCollection : ICollectionFixture<ProgramFixture>
  {
  }

  /// <summary>
  /// Drives the running program through its own mouse handlers, with window coordinates. Each test
  /// starts and ends on the title screen.
  /// </summary>
  [Collection("Program")]
  public abstract class Program : IDisposable
  {
    protected Program()
    {
      WaitFor(() => Map.mapsize == 1 && !Map.check, "the title screen");
    }

    public static void WaitFor(Func<bool> state, string what)
    {
      var clock = Stopwatch.StartNew();
      while (!state())
      {
        if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail("timed out waiting for " + what);
        Thread.Sleep(5);
      }
    }

    /// <summary>
    /// The mouse comes to the point first, as a person's does: a left press starts a drag from the
    /// last point that the program was told of.
    /// </summary>
    protected static void Click(int x, int y, int button = 1)
    {
      Map.mouseMove(x, y, 0);
      Map.mouseDown(x, y, button);
      Map.mouseUp(x, y, button);
    }

    /// <summary>
    /// Waits for one more pass of the main loop, through the level update that check asks for.
    /// </summary>
    protected static void NextFrame()
    {
      Map.check = true;
      WaitFor(() => !Map.check, "a pass of the main loop");
    }

    protected static void OpenMap()
    {
      Click(757, 767);
      WaitFor(() => Map.mapsize == 2 && !Map.check, "the map at level 2");
    }

    protected static void OpenSearchList()
    {
      Click(760, 700);
      WaitFor(() => Map.SearchPanelY == 80, "the list to slide down");
    }

    /// <summary>
    /// Clicks the bottom-right corner of a post that has slid in to x 50.
    /// </summary>
    protected static void ClosePost()
    {
      Click(420, 570);
      WaitFor(() => !Map.post && Map.Info == 0, "the post to close");
    }

    /// <summary>
    /// The colour of the point (x, y) of what the window shows.
    /// </summary>
    protected static Color ShownAt(int x, int y)
    {
      using (var shot = new Bitmap(800, 800))
      {
        using (var g = Graphics.FromImage(shot)) GraphABC.GraphABC.PaintOn(g);
        return shot.GetPixel(x, y);
      }
    }

    protected static Color ColourOf(string placeholder)
    {
      using (var image = new Bitmap(placeholder)) return image.GetPixel(0, 0);
    }

    protected static void ZoomTo(byte level)
    {
      while (Map.mapsize < level)
      {
        Click(760, 760);
        WaitFor(() => !Map.check, "the zoom");
      }
    }

    /// <summary>
    /// Closes what a failed test may have left open, then goes back with the program's own button.
    /// </summary>
    public void Dispose()
    {
      Map.mouseUp(0, 0, 1);
      Map.InfoUP = Map.post;
      Map.REpostUp = Map.repost;
      Map.searchUp = Map.search;
      Map.shirmUP = Map.shirm;
      Map.sprav = false;
      WaitFor(() => !Map.post && !Map.repost && !Map.search && !Map.shirm && !Map.openMAP, "the panels to close");
      if (Map.mapsize > 1)
      {
        Click(40, 760);
        WaitFor(() => Map.mapsize == 1 && !Map.closeMAP && !Map.check, "the title screen");
      }
      Map.mouseMove(0, 0, 0);
    }
  }
}
