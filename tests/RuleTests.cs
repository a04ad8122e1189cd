using Xunit;
using Map = International_Map_of_Horki_town.International_Map_of_Horki_town;

namespace International_Map_of_Horki_town.Tests
{
  /// <summary>
  /// The rules that the jobs rest on: where markers stand, the zoom's bounds, what blocks a marker
  /// click, and the edges of the buttons.
  /// </summary>
  public sealed class RuleTests : Program
  {
    [Fact]
    public void Markers_ArePlacedFromTheirBasePositionsAtEachLevel()
    {
      OpenMap();
      var expected = new[] { (383, 106), (378, -15), (369, -162), (363, -330), (352, -572) };
      for (int level = 2; level <= 6; level++)
      {
        ZoomTo((byte)level);
        Assert.Equal(expected[level - 2], (Map.xst[1], Map.yst[1]));
      }
      Click(700, 760);
      Click(700, 760);
      WaitFor(() => Map.mapsize == 4 && !Map.check, "level 4");
      // 378 * 23 / 12 is 724.5, which rounds to the even 724.
      Assert.Equal((448, 359), (Map.xst[8], Map.yst[8]));
      Assert.True(Map.xst[2] > 800 && Map.xst[9] > 800);
    }

    [Fact]
    public void Zoom_StaysBetweenLevelsTwoAndSix()
    {
      Click(700, 760);
      Click(760, 742);
      Assert.Equal(1, Map.mapsize);
      Assert.False(Map.openMAP || Map.check);

      OpenMap();
      Click(700, 760);
      Assert.Equal(2, Map.mapsize);
      ZoomTo(6);
      Click(760, 760);
      Assert.Equal(6, Map.mapsize);
    }

    [Fact]
    public void MarkerClick_IsBlockedBelowLevelFourAndBehindAnOpenPanel()
    {
      OpenMap();
      ZoomTo(3);
      // Marker 5 stands at (378, 417) on level 3.
      Click(385, 425);
      Assert.False(Map.post);
      Assert.Equal(0, Map.Info);

      ZoomTo(4);
      Click(760, 700);
      Click(95, 530);
      Assert.Equal(0, Map.Info);
      Map.searchUp = true;
      WaitFor(() => !Map.search, "the list to close");

      Click(375, 430);
      Assert.Equal(5, Map.Info);
      Click(455, 365);
      Assert.Equal(5, Map.Info);
      Assert.False(Map.repost);
    }

    [Fact]
    public void OpenPanels_BlockTheBackAndReferenceButtons()
    {
      OpenMap();
      OpenSearchList();
      Click(40, 760);
      Click(40, 40);
      Assert.False(Map.closeMAP || Map.sprav);
      Click(400, 745);
      WaitFor(() => !Map.search, "the list to close");

      Click(40, 40);
      WaitFor(() => Map.PostPanelY == 700, "the close circle");
      Click(40, 760);
      Assert.False(Map.closeMAP);
      Assert.Equal(2, Map.mapsize);
    }

    [Fact]
    public void ClickJustOutsideAButtonOrWithTheRightButton_ChangesNothing()
    {
      Map.mouseMove(734, 767, 0);
      Assert.False(Map.open);
      Click(734, 767);
      Click(757, 767, 2);
      Click(326, 770);
      Click(400, 770, 2);
      Assert.False(Map.openMAP || Map.shirm);

      OpenMap();
      Click(739, 760);
      Click(760, 760, 2);
      Click(61, 40);
      Click(40, 40, 2);
      Click(40, 781);
      Map.mouseDown(300, 300, 2);
      Map.mouseMove(350, 350, 2);
      NextFrame();
      Map.mouseUp(350, 350, 2);
      Assert.Equal(2, Map.mapsize);
      Assert.False(Map.sprav || Map.closeMAP || Map.move);
      Assert.Equal(0, Map.MapOffsetX);
    }
  }
}
