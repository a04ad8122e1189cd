using System.Drawing;
using System.IO;
using Xunit;
using Map = International_Map_of_Horki_town.International_Map_of_Horki_town;
using graphabc = GraphABC.GraphABC;

namespace International_Map_of_Horki_town.Tests
{
  /// <summary>
  /// One test a job of the program, as a person's mouse would do it.
  /// </summary>
  public sealed class JobTests : Program
  {
    [Fact]
    public void Start_ShowsTheTitleScreenInItsWindow()
    {
      Assert.Equal("Карта памятников Горок", graphabc.Window().Caption);
      Assert.Equal(800, graphabc.Window().ClientSize.Width);
      Assert.Equal(800, graphabc.Window().ClientSize.Height);
      Assert.Equal(1, Map.mapsize);
      Assert.True(File.Exists(Map.SoundPlayerMenu.SoundLocation));
    }

    [Fact]
    public void OpenButtonHover_GrowsAndShrinksTheButton()
    {
      Map.mouseMove(757, 767, 0);
      Assert.True(Map.open);
      Map.mouseMove(700, 767, 0);
      Assert.False(Map.open);
    }

    [Fact]
    public void TitlePanel_RisesAndClosesFromItsBar()
    {
      Click(400, 770);
      Assert.True(Map.shirm);
      WaitFor(() => Map.ShirmPanelY == 200, "the panel to rise");
      Click(400, 170);
      WaitFor(() => !Map.shirm && Map.ShirmPanelY == 800, "the panel to close");
    }

    [Fact]
    public void OpenMap_SlidesTheStripsInAndShowsLevelTwo()
    {
      Click(757, 767);
      Assert.True(Map.openMAP);
      WaitFor(() => Map.mapsize == 2 && !Map.check, "the map at level 2");
      Assert.Equal(0, Map.xl.NullBasedArray[4]);
      Assert.Equal(0, Map.MapOffsetX);
      Assert.Equal(0, Map.MapOffsetY);
      Assert.Equal(14, Map.MarkerSize);
      Assert.True(Map.xst == Map.xst0 && Map.yst == Map.yst0);
    }

    [Fact]
    public void Zoom_ChangesLevelAndMarkerSize()
    {
      OpenMap();
      foreach (byte size in new byte[] { 16, 22, 28, 35 })
      {
        Click(760, 760);
        WaitFor(() => !Map.check, "the zoom in");
        Assert.Equal(size, Map.MarkerSize);
      }
      Assert.Equal(6, Map.mapsize);
      Click(700, 760);
      WaitFor(() => !Map.check, "the zoom out");
      Assert.Equal(5, Map.mapsize);
      Assert.Equal(28, Map.MarkerSize);
    }

    [Fact]
    public void Drag_MovesTheMapWithTheMouse()
    {
      OpenMap();
      Map.mouseMove(300, 300, 0);
      Map.mouseDown(300, 300, 1);
      Map.mouseMove(350, 320, 1);
      WaitFor(() => Map.MapOffsetX == 50 && Map.MapOffsetY == 20, "the map to follow the mouse");
      Map.mouseUp(350, 320, 1);
      Map.mouseMove(400, 400, 0);
      NextFrame();
      Assert.Equal(50, Map.MapOffsetX);
      Assert.Equal(20, Map.MapOffsetY);
    }

    [Fact]
    public void MarkerCaption_ShowsForTheHoveredMarker()
    {
      OpenMap();
      ZoomTo(4);
      Map.mouseMove(375, 430, 0);
      Assert.Equal(5, Map.minist);
      Map.mouseMove(300, 300, 0);
      Assert.Equal(0, Map.minist);
    }

    [Fact]
    public void MarkerPost_SlidesInAndClosesFromItsCorner()
    {
      OpenMap();
      ZoomTo(4);
      Click(375, 430);
      Assert.True(Map.post);
      Assert.Equal(5, Map.Info);
      WaitFor(() => Map.InfoPanelX == 50 && Map.PostPanelX == 450, "the post to slide in");
      ClosePost();
    }

    [Fact]
    public void MultiEntryMarkers_OpenTheChosenEntry()
    {
      OpenMap();
      ZoomTo(4);
      Click(455, 365);
      Assert.True(Map.repost);
      WaitFor(() => Map.InfoPanelX == 300 && Map.PostPanelX == 250, "the two choices");
      Click(300, 450);
      Assert.Equal(29, Map.Info);
      WaitFor(() => Map.InfoPanelX == 50, "the post of the second choice");
      ClosePost();

      Click(95, 530);
      Assert.Equal(10, Map.Info);
      WaitFor(() => Map.ThirdPanelX == 300, "the three choices");
      Click(350, 550);
      Assert.Equal(33, Map.Info);
      WaitFor(() => Map.post && Map.InfoPanelX == 50, "the post of the third choice");
      ClosePost();

      Map.mouseMove(400, 300, 0);
      Map.mouseDown(400, 300, 1);
      Map.mouseMove(400, 600, 1);
      WaitFor(() => Map.MapOffsetY == 300, "the drag that brings marker 1 into view");
      Map.mouseUp(400, 600, 1);
      Click(375, 140);
      Assert.Equal(1, Map.Info);
      WaitFor(() => Map.InfoPanelX == 300, "the two choices");
      Click(350, 350);
      Assert.Equal(21, Map.Info);
      WaitFor(() => Map.InfoPanelX == 50, "the post of the first choice");
      ClosePost();

      Click(375, 140);
      WaitFor(() => Map.PostPanelX == 250, "the two choices");
      Click(300, 450);
      Assert.Equal(22, Map.Info);
      Color text22 = ColourOf("database/txts/txt22.png");
      WaitFor(() => Map.InfoPanelX == 50 && ShownAt(100, 300) == text22, "the post of the second choice, with its own text");
      ClosePost();
    }

    [Fact]
    public void MultiEntryMarkers_GreenCircleClosesTheChoices()
    {
      OpenMap();
      ZoomTo(4);
      Click(455, 365);
      WaitFor(() => Map.InfoPanelX == 300, "the two choices");
      Click(270, 350);
      WaitFor(() => !Map.repost && Map.Info == 0, "the choices to close");
      Assert.False(Map.post);
    }

    [Fact]
    public void SearchList_HighlightsAndJumpsToTheMonument()
    {
      OpenMap();
      OpenSearchList();
      Map.mouseMove(250, 240, 0);
      Assert.Equal(3, Map.light);
      Click(250, 240);
      WaitFor(() => !Map.search && !Map.check, "the jump");
      Assert.Equal(6, Map.mapsize);
      Assert.Equal(35, Map.MarkerSize);
      Assert.Equal(-817, Map.MapOffsetX);
      Assert.Equal(-1213, Map.MapOffsetY);

      OpenSearchList();
      Click(400, 745);
      WaitFor(() => !Map.search, "the grey bar to close the list");
      Assert.Equal(-817, Map.MapOffsetX);
    }

    [Fact]
    public void ReferencePage_ScrollsAndClosesFromItsCircle()
    {
      OpenMap();
      Click(40, 40);
      Assert.True(Map.sprav);
      WaitFor(() => Map.PostPanelY == 700 && Map.ThirdPanelY < 200, "the text to scroll and the circle to rise");
      Click(400, 700);
      Assert.False(Map.sprav);
      WaitFor(() => !Map.check, "the map again");
    }

    [Fact]
    public void Back_ClosesTheMapToTheTitleScreen()
    {
      OpenMap();
      Click(40, 760);
      Assert.True(Map.closeMAP);
      WaitFor(() => Map.mapsize == 1 && !Map.closeMAP, "the title screen");
      Assert.Equal(0, Map.xcr.NullBasedArray[0]);
    }
  }
}
