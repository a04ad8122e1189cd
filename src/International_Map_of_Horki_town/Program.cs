/*
 * An interactive map of town monuments drawn with GraphABC in an 800 by 800 window. It has a title
 * screen, a draggable map at five zoom levels with star markers, hover captions, a search list
 * that jumps to a monument, sliding detail panels and a scrolling help page. Main prepares the
 * runtime and the arrays, then Run loads every image, attaches the three mouse handlers and
 * repeats a frame loop while GameRunning stays true. The handlers only change shared static fields
 * (mapsize, Info, offsets, panel positions and bool flags). The loop reads those fields each
 * frame, draws the scene and runs a nested animation loop while any overlay flag is set.
 */
using System.Drawing;
using GraphABC;
using graphabc = GraphABC.GraphABC;

namespace International_Map_of_Horki_town
{
  [MarkerAttribute]
  public partial class International_Map_of_Horki_town
  {
    /// <summary>
    /// Created in CreateObjects and given file locations in Run; Run starts SoundPlayerMenu looping
    /// just before the frame loop begins.
    /// </summary>
    public static System.Media.SoundPlayer SoundPlayer1;
    public static System.Media.SoundPlayer SoundPlayer2;
    public static System.Media.SoundPlayer SoundPlayerMenu;
    public static int MenuLayerLimit;
    /// <summary>
    /// Map position in window pixels. Markers are drawn at MapOffset plus xst/yst, and the map
    /// picture at MapOffset minus the xys entry for the zoom level. Dragging and the search rows
    /// change it; returning to the title and finishing the opening transition set it to zero.
    /// </summary>
    public static int MapOffsetX;
    public static int MapOffsetY;
    /// <summary>
    /// Last cursor position seen by mouseMove; the frame loop reads it while the map is being
    /// dragged.
    /// </summary>
    public static int MouseX;
    public static int MouseY;
    /// <summary>
    /// Cursor position at the previous drag step. mouseDown sets it, and the frame loop moves it up
    /// to MouseX/MouseY after each step, so each frame applies only the motion since the last one.
    /// </summary>
    public static int DragStartX;
    public static int DragStartY;
    /// <summary>
    /// Top-left corners of the sliding overlays. An overlay animates by changing one of these each
    /// frame, and mouseDown builds its click boxes from the same values, so a hit area follows its
    /// panel while it slides. In the help page PostPanel is the close circle's centre and
    /// ThirdPanel is where the help text is drawn.
    /// </summary>
    public static int SearchPanelX;
    public static int SearchPanelY;
    public static int InfoPanelX;
    public static int InfoPanelY;
    public static int PostPanelX;
    public static int PostPanelY;
    public static int ShirmPanelX;
    public static int ShirmPanelY;
    public static int ThirdPanelX;
    public static int ThirdPanelY;
    /// <summary>
    /// Size the map picture is stretched to at the current zoom level; the check switch in Run sets
    /// it.
    /// </summary>
    public static int mapWidth;
    public static int mapHeight;
    /// <summary>
    /// Loop counter shared by Run's loops; a byte is enough because none of them counts past 14.
    /// </summary>
    public static byte LoopIndex;
    /// <summary>
    /// Side of a marker's square in pixels at the current zoom level. It sizes both the drawn stars
    /// and the hover and click boxes, which is why it grows from 14 to 35 as the map is enlarged.
    /// </summary>
    public static byte MarkerSize;
    /// <summary>
    /// Screen mode: 1 is the title screen and 2 to 6 are map zoom levels. Each level has its own
    /// picture size, marker scale and xys shift.
    /// </summary>
    public static byte mapsize;
    /// <summary>
    /// Search row under the cursor, 1 to 13, or 0 when there is none. The search overlay draws that
    /// row's icon enlarged and redraws its text in a second colour.
    /// </summary>
    public static byte light;
    /// <summary>
    /// Marker under the cursor, 1 to 14, or 0. mouseMove only sets it above level 3. The frame loop
    /// skips this marker in the normal pass and draws it enlarged with its caption instead.
    /// </summary>
    public static byte minist;
    /// <summary>
    /// Which detail is open. 0 means none, 1 to 14 a clicked marker, and 21, 22, 28, 29 and 31 to
    /// 33 the choices made in the group panels of markers 1, 8 and 10. The post overlay picks its
    /// text and picture by this value.
    /// </summary>
    public static byte Info;
    public static bool GameRunning;
    /// <summary>
    /// True while the left button is held; each frame then pans the map by the cursor's motion.
    /// </summary>
    public static bool move;
    /// <summary>
    /// Each overlay has an open flag (search, shirm, openMAP, closeMAP, post, repost, sprav). The
    /// sliding ones also have a close request (searchUp, shirmUP, InfoUP, REpostUp). A close
    /// request makes the overlay's nested loop slide the panel back out, and the loop clears both
    /// flags only once the panel is fully out.
    /// </summary>
    public static bool search;
    public static bool shirm;
    public static bool searchUp;
    public static bool InfoUP;
    public static bool shirmUP;
    public static bool REpostUp;
    /// <summary>
    /// Hover state of the open button on the title screen, read by the title drawing code in Run.
    /// </summary>
    public static bool open;
    public static bool openMAP;
    public static bool closeMAP;
    /// <summary>
    /// Asks the frame loop to recompute map size, marker positions and marker size for mapsize. The
    /// loop clears it after one rebuild.
    /// </summary>
    public static bool check;
    public static bool post;
    public static bool repost;
    public static bool sprav;
    /// <summary>
    /// Pictures loaded once in Run from paths under database, relative to the working directory.
    /// </summary>
    public static Picture menu;
    public static Picture horki1;
    public static Picture horki6;
    public static Picture Mhorki;
    public static Picture spravka;
    public static Picture start0;
    public static Picture start1;
    public static Picture botn;
    public static Picture botn1;
    public static Picture ShirmTitle;
    public static Picture lupa;
    public static Picture SpravkaIcon;
    public static Picture staru;
    public static Picture stars;
    public static Picture miniM;
    /// <summary>
    /// The post overlay chooses these by Info. For Info 11 to 14 it shows PostPicture10 to 13 and
    /// PostText10 to 13, one number lower; for every other listed value the number matches Info.
    /// </summary>
    public static Picture PostPicture21;
    public static Picture PostPicture22;
    public static Picture PostPicture3;
    public static Picture PostPicture4;
    public static Picture PostPicture5;
    public static Picture PostPicture6;
    public static Picture PostPicture7;
    public static Picture PostPicture28;
    public static Picture PostPicture29;
    public static Picture PostPicture10;
    public static Picture PostPicture11;
    public static Picture PostPicture12;
    public static Picture PostPicture13;
    public static Picture PostPicture31;
    public static Picture PostPicture32;
    public static Picture PostPicture33;
    public static Picture PostText21;
    public static Picture PostText22;
    public static Picture PostText3;
    public static Picture PostText4;
    public static Picture PostText5;
    public static Picture PostText6;
    public static Picture PostText7;
    public static Picture PostText28;
    public static Picture PostText29;
    public static Picture PostText10;
    public static Picture PostText11;
    public static Picture PostText12;
    public static Picture PostText13;
    public static Picture PostText31;
    public static Picture PostText32;
    public static Picture PostText33;
    public static Picture SpravkaText;
    public static Picture allea;
    public static Picture exit;
    /// <summary>
    /// Current marker positions relative to MapOffset, with indices 0 to 13 for markers 1 to 14.
    /// They are rebuilt from xst0/yst0 whenever check is handled.
    /// </summary>
    public static NullBasedIntArray xst;
    public static NullBasedIntArray yst;
    /// <summary>
    /// Shift of the map picture's top-left for each zoom level, with indices 0 to 5 for mapsize 1
    /// to 6.
    /// </summary>
    public static NullBasedIntArray xys;
    /// <summary>
    /// Marker positions at level 2, the unscaled base for every level. Entries 1 and 8 are 2000,
    /// beyond the 1200 by 1600 level-2 picture, so markers 2 and 9 sit far outside the drawn map.
    /// </summary>
    public static NullBasedIntArray xst0;
    public static NullBasedIntArray yst0;
    /// <summary>
    /// Corner picture positions for the closing animation. mouseDown sets their start values and
    /// the closeMAP loop steps them.
    /// </summary>
    public static NullBasedIntArray xcr;
    public static NullBasedIntArray ycr;
    /// <summary>
    /// Strip positions for the opening animation. mouseDown sets their start values and the openMAP
    /// loop steps them.
    /// </summary>
    public static NullBasedIntArray xl;
    public static NullBasedIntArray yl;
    /// <summary>
    /// Five strip pictures for the opening animation and four corner pictures for the closing one,
    /// filled in Run.
    /// </summary>
    public static NullBasedPictureArray linee;
    public static NullBasedPictureArray corn;

    /// <summary>
    /// The order matters. The runtime must be set up before any GraphABC call, and the arrays must
    /// exist before Run writes into them. Run does not return while GameRunning stays true.
    /// </summary>
    public static void Main()
    {
      EnsureRuntimeInitialized();
      CreateObjects();
      Run();
    }

    /// <summary>
    /// Runs every test in order on each press, so one click can change several states, and later
    /// tests see fields that earlier tests have already changed. Each test pairs a screen box with
    /// the state in which it is valid.
    /// </summary>
    public static void mouseDown(int x, int y, int mousebutton)
    {
      // Only the left button starts panning, but the drag start is recorded for every button.
      if (mousebutton == 1) move = true;
      DragStartX = x;
      DragStartY = y;
      // Zoom-in button at the bottom right, valid at levels 2 to 5, so mapsize never goes past 6.
      // check makes the frame loop rebuild the markers. MapOffset is kept, so the view does not
      // stay centred on the same spot.
      if ((x >= graphabc.WindowWidth() - 60) && (y >= graphabc.WindowHeight() - 60) && (x <= graphabc.WindowWidth() - 20) && (y <= graphabc.WindowHeight() - 20) && (mousebutton == 1) && (mapsize < 6) && (mapsize > 1)) {
        mapsize++;
        check = true;
      }
      // Zoom-out button to its left, valid at levels 3 to 6. A click therefore never reaches the
      // title screen; only the back button does that.
      if ((x >= graphabc.WindowWidth() - 120) && (y >= graphabc.WindowHeight() - 60) && (x <= graphabc.WindowWidth() - 80) && (y <= graphabc.WindowHeight() - 20) && (mousebutton == 1) && (mapsize <= 6) && (mapsize > 2)) {
        mapsize--;
        check = true;
      }
      // A click on the title screen's bottom tab opens the sheet. The sheet starts at y 800, just
      // below the window, and the shirm loop lifts it.
      if ((x >= 327) && (y >= graphabc.WindowHeight() - 51) && (x <= graphabc.WindowWidth() - 327) && (y <= graphabc.WindowHeight() - 9) && (mousebutton == 1) && (mapsize == 1)) {
        shirm = true;
        ShirmPanelX = 150;
        ShirmPanelY = 800;
      }
      // While the sheet is open its tab is drawn 60 pixels above it. The 500 limit accepts a click
      // only once the sheet has risen, and shirmUP makes the shirm loop slide it back down.
      if ((x >= 327) && (y >= ShirmPanelY - 51) && (x <= graphabc.WindowWidth() - 327) && (y <= ShirmPanelY - 9) && (y <= 500) && (mousebutton == 1) && (mapsize == 1) && shirm) shirmUP = true;
      // The magnifier on the title screen starts the opening transition. The strips start right of
      // the window at x 800, 920, 1040, 1160 and 1280, in rows 0, 160, 320, 480 and 640. Every
      // start x is a multiple of 40, which the openMAP loop needs so that its strips land exactly
      // on 0.
      if ((x >= graphabc.WindowWidth() - 65) && (y >= graphabc.WindowHeight() - 55) && (x <= graphabc.WindowWidth() - 20) && (y <= graphabc.WindowHeight() - 10) && (mousebutton == 1) && (mapsize == 1)) {
        for (var index = 1; index <= 5; index++)
        {
          xl.NullBasedArray[index - 1] = 800 + (index - 1 )* 120;
          yl.NullBasedArray[index - 1] = 0 + (index - 1) * 160;
        }
        openMAP = true;
      }
      // Back button, refused while a panel is open. The four corner pictures start 400 pixels
      // outside the window corners, and the closeMAP loop moves them inward.
      if ((x >= 20) && (y >= graphabc.WindowHeight() - 60) && (x <= 60) && (y <= graphabc.WindowHeight() - 20) && (mousebutton == 1) && (mapsize > 1) && (!repost) && (!post) && (!search) && (!sprav)) {
        closeMAP = true;
        xcr.NullBasedArray[0] = -400;
        ycr.NullBasedArray[0] = -400;
        xcr.NullBasedArray[1] = 800;
        ycr.NullBasedArray[1] = -400;
        xcr.NullBasedArray[2] = 800;
        ycr.NullBasedArray[2] = 800;
        xcr.NullBasedArray[3] = -400;
        ycr.NullBasedArray[3] = 800;
      }
      // Help button. The help text starts at 200,200 and the close circle's centre is placed at
      // 400,900, below the window; the sprav loop raises it to 700.
      if ((x >= 20) && (y >= 20) && (x <= 60) && (y <= 60) && (mousebutton == 1) && (mapsize > 1) && (!search) && (!repost) && (!post)) {
        sprav = true;
        ThirdPanelX = 200;
        ThirdPanelY = 200;
        PostPanelX = 400;
        PostPanelY = 900;
      }
      // Close circle of the help page, using a 40 pixel box around its centre. check makes the
      // frame loop rebuild the current zoom level when the page closes.
      if ((x >= PostPanelX - 20) && (y >= PostPanelY - 20) && (x <= PostPanelX + 20) && (y <= PostPanelY + 20) && (mousebutton == 1) && (mapsize > 1) && sprav) {
        sprav = false;
        check = true;
      }
      // Round close button drawn 30 pixels left of a group's first panel. REpostUp makes the
      // repost loop slide the group panels out.
      if ((x >= InfoPanelX - 50) && (y >= InfoPanelY + 30) && (x <= InfoPanelX - 10) && (y <= InfoPanelY + 70) && (mousebutton == 1) && (mapsize > 1) && repost) {
        REpostUp = true;
      }
      
      // A click on one of a group's 250 by 100 panels swaps repost for post and picks that
      // choice's Info code: 1 gives 21 or 22, 8 gives 28 or 29, and 10 gives 31, 32 or 33. The
      // detail panels are parked off screen so the post loop can slide them in. Because repost is
      // cleared here, the remaining choice tests fail for the same click.
      if ((x >= InfoPanelX) && (y >= InfoPanelY) && (x <= InfoPanelX + 250) && (y <= InfoPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 1)) {
        post = true;
        repost = false;
        Info = 21;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      if ((x >= PostPanelX) && (y >= PostPanelY) && (x <= PostPanelX + 250) && (y <= PostPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 1)) {
        post = true;
        repost = false;
        Info = 22;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      if ((x >= InfoPanelX) && (y >= InfoPanelY) && (x <= InfoPanelX + 250) && (y <= InfoPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 8)) {
        post = true;
        repost = false;
        Info = 28;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      if ((x >= PostPanelX) && (y >= PostPanelY) && (x <= PostPanelX + 250) && (y <= PostPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 8)) {
        post = true;
        repost = false;
        Info = 29;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      if ((x >= InfoPanelX) && (y >= InfoPanelY) && (x <= InfoPanelX + 250) && (y <= InfoPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 10)) {
        post = true;
        repost = false;
        Info = 31;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      if ((x >= PostPanelX) && (y >= PostPanelY) && (x <= PostPanelX + 250) && (y <= PostPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 10)) {
        post = true;
        repost = false;
        Info = 32;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      // The third panel exists only in group 10.
      if ((x >= ThirdPanelX) && (y >= ThirdPanelY) && (x <= ThirdPanelX + 250) && (y <= ThirdPanelY + 100) && (mousebutton == 1) && (mapsize > 1) && repost && (Info == 10)) {
        post = true;
        repost = false;
        Info = 33;
        InfoPanelX = -400;
        InfoPanelY = 150;
        PostPanelX = 1000;
        PostPanelY = 150;
      }
      // Search button above zoom-in, refused while a detail or group panel is open. The list is
      // centred, so its left edge is at 800 / 2 - 200 = 200, and it starts above the window at y
      // -600.
      if ((x >= graphabc.WindowWidth() - 60) && (y >= graphabc.WindowHeight() - 120) && (x <= graphabc.WindowWidth() - 20) && (y <= graphabc.WindowHeight() - 80) && (mousebutton == 1) && (!repost) && (!post) && (mapsize > 1)) {
        search = true;
        SearchPanelX = graphabc.WindowWidth() / 2 - 200;
        SearchPanelY = -600;
      }
      // Close tab at the foot of the list; searchUp makes the search loop slide it back up.
      if ((x >= SearchPanelX + 145) && (y >= SearchPanelY + 650) && (x <= SearchPanelX + 255) && (y <= SearchPanelY + 680) && (mousebutton == 1) && search) {
        searchUp = true;
      }
      // Marker clicks work only above level 3 and only when no panel is open. The test requires
      // Info == 0 and the body sets Info, so only the first marker whose box holds the point
      // opens, even when boxes overlap.
      for (var index = 1; index <= 14; index++)
      {
        if ((x >= MapOffsetX + xst.NullBasedArray[index - 1]) && (y >= MapOffsetY + yst.NullBasedArray[index - 1]) && (x <= MapOffsetX + xst.NullBasedArray[index - 1] + MarkerSize) && (y <= MapOffsetY + yst.NullBasedArray[index - 1] + MarkerSize) && (mapsize > 3) && (mousebutton == 1) && (!repost) && (!search) && (Info == 0) && (!sprav))
        {
          PABCSystem.PABCSystem.Sleep(10);
          // Default case: a single detail view, with the text panel entering from x -400 and the
          // picture from x 1000.
          post = true;
          Info = (byte)index;
          InfoPanelX = -400;
          InfoPanelY = 150;
          PostPanelX = 1000;
          PostPanelY = 150;
          // Markers 1 and 8 open a two-choice group panel instead. post is cleared so that only
          // the repost loop runs, and the panels start at x -300 and 800.
          if (Info == 1 || Info == 8) 
          {
            repost = true;
            post = false;
            InfoPanelX = -300;
            InfoPanelY = 300;
            PostPanelX = 800;
            PostPanelY = 400;
          }
          // Marker 10 gets the same group panel plus a third panel that also enters from the left.
          if (Info == 10)
          {
            repost = true;
            post = false;
            InfoPanelX = -300;
            InfoPanelY = 300;
            PostPanelX = 800;
            PostPanelY = 400;
            ThirdPanelX = -300;
            ThirdPanelY = 500;
          }
        }
      }
      // Exit box at the bottom-right corner of the 400 by 450 detail panel, 45 pixels square.
      // InfoUP starts the post loop's slide-out.
      if ((x >= InfoPanelX + 355) && (y >= InfoPanelY + 405) && (x <= InfoPanelX + 400) && (y <= InfoPanelY + 450) && (mousebutton == 1) && (Info != 0)) InfoUP = true;
      
      // A click on a search row jumps to level 6 and sets a fixed map offset for that row, then
      // closes the list. The offset survives the rebuild because case 6 of the check switch does
      // not touch it. Rows 1 and 2 share a target, as do rows 9 and 10.
      if (search)
      {
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 68) && (x <= SearchPanelX + 333) && (y <= SearchPanelY + 108) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 36;
          MapOffsetY = 925;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 108) && (x <= SearchPanelX + 358) && (y <= SearchPanelY + 148) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 36;
          MapOffsetY = 925;
        }
        
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 148) && (x <= SearchPanelX + 290) && (y <= SearchPanelY + 170) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -817;
          MapOffsetY = -1213;
        }
        
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 188) && (x <= SearchPanelX + 211) && (y <= SearchPanelY + 210) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -651;
          MapOffsetY = 1819;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 228) && (x <= SearchPanelX + 290) && (y <= SearchPanelY + 250) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 23;
          MapOffsetY = -87;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 268) && (x <= SearchPanelX + 217) && (y <= SearchPanelY + 290) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -691;
          MapOffsetY = -920;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 308) && (x <= SearchPanelX + 365) && (y <= SearchPanelY + 348) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -387;
          MapOffsetY = 314;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 348) && (x <= SearchPanelX + 195) && (y <= SearchPanelY + 370) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -112;
          MapOffsetY = 14;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 388) && (x <= SearchPanelX + 131) && (y <= SearchPanelY + 410) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 484;
          MapOffsetY = -232;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 428) && (x <= SearchPanelX + 165) && (y <= SearchPanelY + 450) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 484;
          MapOffsetY = -232;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 468) && (x <= SearchPanelX + 211) && (y <= SearchPanelY + 490) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = 281;
          MapOffsetY = -60;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 508) && (x <= SearchPanelX + 405) && (y <= SearchPanelY + 530) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -730;
          MapOffsetY = -1356;
        }
        if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 548) && (x <= SearchPanelX + 385) && (y <= SearchPanelY + 588) && (mousebutton == 1))
        {
          searchUp = true;
          check = true;
          mapsize = 6;
          MapOffsetX = -474;
          MapOffsetY = -3130;
        }
      }
    }
    
    /// <summary>
    /// Releasing the left button ends panning; the map keeps the offset it has reached.
    /// </summary>
    public static void mouseUp(int x, int y, int mousebutton)
    {
      if (mousebutton == 1) move = false;
    }
    
    /// <summary>
    /// Records the cursor for panning and recomputes all three hover values from scratch on every
    /// move, so a value clears as soon as the cursor leaves its box.
    /// </summary>
    public static void mouseMove(int x, int y, int mousebutton)
    {
      MouseX = x;
      MouseY = y;
      // The rows are 40-pixel bands starting 68 below the list's top. The first match wins, so a
      // point on a shared border goes to the upper row: at y = SearchPanelY + 108, light becomes
      // 1, not 2.
      if (search) {
      if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 68) && (x <= SearchPanelX + 333) && (y <= SearchPanelY + 108)) {
        light = 1; 
      } else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 108) && (x <= SearchPanelX + 358) && (y <= SearchPanelY + 148)) light = 2;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 148) && (x <= SearchPanelX + 290) && (y <= SearchPanelY + 170)) light = 3;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 188) && (x <= SearchPanelX + 211) && (y <= SearchPanelY + 210)) light = 4;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 228) && (x <= SearchPanelX + 290) && (y <= SearchPanelY + 250)) light = 5;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 268) && (x <= SearchPanelX + 217) && (y <= SearchPanelY + 290)) light = 6;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 308) && (x <= SearchPanelX + 365) && (y <= SearchPanelY + 348)) light = 7;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 348) && (x <= SearchPanelX + 195) && (y <= SearchPanelY + 370)) light = 8;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 388) && (x <= SearchPanelX + 131) && (y <= SearchPanelY + 410)) light = 9;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 428) && (x <= SearchPanelX + 165) && (y <= SearchPanelY + 450)) light = 10;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 468) && (x <= SearchPanelX + 211) && (y <= SearchPanelY + 490)) light = 11;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 508) && (x <= SearchPanelX + 190) && (y <= SearchPanelY + 530)) light = 12;
      else if ((x >= SearchPanelX + 20) && (y >= SearchPanelY + 548) && (x <= SearchPanelX + 190) && (y <= SearchPanelY + 570)) light = 13;
      else light = 0;
      }
      // open drives the enlarged magnifier button that opens the map on the title screen. It is
      // recomputed on every move, so leaving the box shrinks the button again.
      if ((x >= graphabc.WindowWidth() - 65) && (y >= graphabc.WindowHeight() - 55) && (x <= graphabc.WindowWidth() - 20) && (y <= graphabc.WindowHeight() - 10) && (mapsize == 1)) open = true;
      else open = false;
      // A miss sets minist to 0 and the loop continues; a hit stores the index and stops. The
      // lowest index therefore wins where boxes overlap, and the value ends at 0 when nothing is
      // under the cursor.
      for (var index = 1; index <= 14; index++)
      {
        if ((x >= MapOffsetX + xst.NullBasedArray[index - 1]) && (y >= MapOffsetY + yst.NullBasedArray[index - 1]) && (x <= MapOffsetX + xst.NullBasedArray[index - 1] + MarkerSize) && (y <= MapOffsetY + yst.NullBasedArray[index - 1] + MarkerSize) && (mapsize > 3))
        {
          minist = (byte)index;
          break;
        }
        else minist = 0;
      }
      
    }
    /// <summary>
    /// Loads all images, sizes the window, fills the base tables and attaches the handlers, then
    /// repeats a frame. Each frame handles check, pans, draws the map or title, draws markers and
    /// the hover caption, runs any active overlay loops, and draws the map buttons. Every overlay
    /// loop is a nested while that redraws on its own until its flag drops, so the outer frame does
    /// not advance while an overlay is open.
    /// </summary>
    public static void Run()
    {
      // Never changed in this method, so the close conditions that test it depend only on their
      // other terms.
      bool animating = true;
      
      // The flags are reset before the handlers are attached near the end of setup, so no click
      // can set them first.
      GameRunning = true;
      search = false;
      shirm = false;
      searchUp = false;
      InfoUP = false;
      shirmUP = false;
      openMAP = false;
      post = false;
      closeMAP = false;
      sprav = false;
      REpostUp = false;
      Info = 0;
      
      SoundPlayer1.SoundLocation = "database/wav-music/snd1.wAv";
      SoundPlayer2.SoundLocation = "database/wav-music/snd2.wAv";
      SoundPlayerMenu.SoundLocation = "database/wav-music/sndMenu.wav";
      
      // Missing files would fail here, before the window is set up.
      start0 = new Picture("database\\start0.jpg");
      start1 = new Picture("database\\start1.jpg");
      botn = new Picture("database\\botn.png");
      botn1 = new Picture("database\\botn1.png");
      lupa = new Picture("database\\lupa.png");
      
        linee.NullBasedArray[0] = new Picture("database\\1to2\\line1.jpg");
        linee.NullBasedArray[1] = new Picture("database\\1to2\\line2.jpg");
        linee.NullBasedArray[2] = new Picture("database\\1to2\\line3.jpg");
        linee.NullBasedArray[3] = new Picture("database\\1to2\\line4.jpg");
        linee.NullBasedArray[4] = new Picture("database\\1to2\\line5.jpg");
      
      corn.NullBasedArray[0] = new Picture("database\\mto1\\corner1.png");
      corn.NullBasedArray[1] = new Picture("database\\mto1\\corner2.png");
      corn.NullBasedArray[2] = new Picture("database\\mto1\\corner3.png");
      corn.NullBasedArray[3] = new Picture("database\\mto1\\corner4.png");
      horki1 = new Picture("database\\HORKImap.png");
      horki6 = new Picture("database\\HORKImap6.png");
      Mhorki = new Picture("database\\HORKImapMenu.png");
      
      menu = new Picture("database\\Menu.png");
      miniM = new Picture("database\\MiniM.png");
      staru = new Picture("database\\star.png");
      SpravkaIcon = new Picture("database\\7.png");
      stars = new Picture("database\\star2.png");
      exit = new Picture("database\\exit.png");
      spravka = new Picture("database\\spravka.png");
      PostPicture21 = new Picture("database\\pics\\pic21.png");
      PostPicture22 = new Picture("database\\pics\\pic22.png");
      PostPicture3 = new Picture("database\\pics\\pic3.png");
      PostPicture4 = new Picture("database\\pics\\pic4.png");
      PostPicture5 = new Picture("database\\pics\\pic5.png");
      PostPicture6 = new Picture("database\\pics\\pic6.png");
      PostPicture7 = new Picture("database\\pics\\pic7.png");
      PostPicture28 = new Picture("database\\pics\\pic28.png");
      PostPicture29 = new Picture("database\\pics\\pic29.png");
      PostPicture10 = new Picture("database\\pics\\pic10.png");
      PostPicture11 = new Picture("database\\pics\\pic11.png");
      PostPicture12 = new Picture("database\\pics\\pic12.png");
      PostPicture13 = new Picture("database\\pics\\pic13.png");
      PostPicture31 = new Picture("database\\pics\\pic31.png");
      PostPicture32 = new Picture("database\\pics\\pic32.png");
      PostPicture33 = new Picture("database\\pics\\pic33.png");
      allea = new Picture("database\\HeroAllea.jpg");
      
      SpravkaText = new Picture("database\\txts\\txts.jpg");
      ShirmTitle = new Picture("database\\txts\\txt0.png");
      PostText21 = new Picture("database\\txts\\txt21.png");
      PostText22 = new Picture("database\\txts\\txt22.png");
      PostText3 = new Picture("database\\txts\\txt3.png");
      PostText4 = new Picture("database\\txts\\txt4.png");
      PostText5 = new Picture("database\\txts\\txt5.png");
      PostText6 = new Picture("database\\txts\\txt6.png");
      PostText7 = new Picture("database\\txts\\txt7.png");
      PostText28 = new Picture("database\\txts\\txt28.png");
      PostText29 = new Picture("database\\txts\\txt29.png");
      PostText10 = new Picture("database\\txts\\txt10.png");
      PostText11 = new Picture("database\\txts\\txt11.png");
      PostText12 = new Picture("database\\txts\\txt12.png");
      PostText13 = new Picture("database\\txts\\txt13.png");
      PostText31 = new Picture("database\\txts\\txt31.png");
      PostText32 = new Picture("database\\txts\\txt32.png");
      PostText33 = new Picture("database\\txts\\txt33.png");
      
      // Many fixed positions elsewhere match this size. Panels parked at x 800 or 1000 start just
      // outside the right edge, and markers parked at x 2000 are well outside the window.
      graphabc.SetWindowSize(800,800);
      graphabc.Window().Caption = "Карта памятников Горок";
      // The program starts on the title screen.
      mapsize = 1;
      // Base marker positions for level 2; the check switch scales them for higher levels.
      xst0.NullBasedArray[0] = 383;
      yst0.NullBasedArray[0] = 106;
      xst0.NullBasedArray[1] = 2000;
      yst0.NullBasedArray[1] = 2000;
      xst0.NullBasedArray[2] = 637;
      yst0.NullBasedArray[2] = 762;
      xst0.NullBasedArray[3] = 584;
      yst0.NullBasedArray[3] = -170;
      xst0.NullBasedArray[4] = 383;
      yst0.NullBasedArray[4] = 411;
      xst0.NullBasedArray[5] = 603;
      yst0.NullBasedArray[5] = 683;
      xst0.NullBasedArray[6] = 507;
      yst0.NullBasedArray[6] = 285;
      xst0.NullBasedArray[7] = 424;
      yst0.NullBasedArray[7] = 378;
      xst0.NullBasedArray[8] = 2000;
      yst0.NullBasedArray[8] = 2000;
      xst0.NullBasedArray[9] = 236;
      yst0.NullBasedArray[9] = 462;
      xst0.NullBasedArray[10] = 243;
      yst0.NullBasedArray[10] = 452;
      xst0.NullBasedArray[11] = 307;
      yst0.NullBasedArray[11] = 412;
      xst0.NullBasedArray[12] = 604;
      yst0.NullBasedArray[12] = 793;
      xst0.NullBasedArray[13] = 527;
      yst0.NullBasedArray[13] = 1330;
      // Picture shift per level, subtracted from MapOffset when the map picture is drawn; level 3,
      // for example, is drawn at MapOffset - 450.
      xys.NullBasedArray[0] = 0;
      xys.NullBasedArray[1] = 200;
      xys.NullBasedArray[2] = 450;
      xys.NullBasedArray[3] = 750;
      xys.NullBasedArray[4] = 1100;
      xys.NullBasedArray[5] = 1600;
      
      // From here on the handlers change shared fields while this loop reads them every frame.
      graphabc.OnMouseDown = mouseDown;
      graphabc.OnMouseUp = mouseUp;
      graphabc.OnMouseMove = mouseMove;
      // After LockDrawing, drawing goes to a buffer and appears only at Redraw, so every nested
      // overlay loop must call Redraw itself to show its frames.
      graphabc.LockDrawing();
      SoundPlayerMenu.PlayLooping();
      while (GameRunning)
      {
        // The rebuild for level k stretches the picture to width Wk and scales each base marker by
        // Wk / 1200, the level-2 width, then subtracts a fixed shift. The heights keep the 4:3
        // ratio: 1600 × 17 / 12 = 2266.67 becomes 2267. The 12d makes the division floating point
        // before Round; integer division would truncate.
        if (check)
        {
          switch(mapsize)
          {
            // Title screen: the offset is reset and every marker is parked at x 2000, outside the
            // 800 pixel window, so no star shows over the title picture.
            case 1: {
          mapWidth = 800;
          mapHeight = 800;
          MapOffsetX = 0;
          MapOffsetY = 0;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            xst.NullBasedArray[LoopIndex - 1] = 2000;
  }
          check = false;
}
            break;
            
            // Level 2 uses the base table unchanged, and the offset is kept.
            case 2: {
          mapWidth = 1200;
          mapHeight = 1600;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            xst.NullBasedArray[LoopIndex - 1] = xst0.NullBasedArray[LoopIndex - 1];
            yst.NullBasedArray[LoopIndex - 1] = yst0.NullBasedArray[LoopIndex - 1];
  }
          MarkerSize = 14;
          check = false;
}
            break;
            
            case 3: {
          mapWidth = 1700;
          mapHeight = 2267;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            // Example for marker 1: 383 × 17 / 12 = 542.58 rounds to 543, and 543 - 165 = 378.
            // Likewise 106 × 17 / 12 = 150.17 rounds to 150, and 150 - 165 = -15.
            xst.NullBasedArray[LoopIndex - 1] = -165 + PABCSystem.PABCSystem.Round(xst0.NullBasedArray[LoopIndex - 1] * 17 / 12d);
            yst.NullBasedArray[LoopIndex - 1] = -165 + PABCSystem.PABCSystem.Round(yst0.NullBasedArray[LoopIndex - 1] * 17 / 12d);
  }
          MarkerSize = 16;
          check = false;
}
            break;
            
            case 4: {
          mapWidth = 2300;
          mapHeight = 3067;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            xst.NullBasedArray[LoopIndex - 1] = -365 + PABCSystem.PABCSystem.Round(xst0.NullBasedArray[LoopIndex - 1] * 23 / 12d);
            yst.NullBasedArray[LoopIndex - 1] = -365 + PABCSystem.PABCSystem.Round(yst0.NullBasedArray[LoopIndex - 1] * 23 / 12d);
  }
          MarkerSize = 22;
          check = false;
}
            break;
            
            case 5: {
          mapWidth = 3000;
          mapHeight = 4000;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            xst.NullBasedArray[LoopIndex - 1] = -595 + PABCSystem.PABCSystem.Round(xst0.NullBasedArray[LoopIndex - 1] * 30 / 12d);
            yst.NullBasedArray[LoopIndex - 1] = -595 + PABCSystem.PABCSystem.Round(yst0.NullBasedArray[LoopIndex - 1] * 30 / 12d);
  }
          MarkerSize = 28;
          check = false;
}
            break;
            
            case 6: {
          mapWidth = 4000;
          mapHeight = 5333;
  for (LoopIndex = 1; LoopIndex <= 14; LoopIndex++)
  {
            // Example for marker 1 at level 6: 383 × 40 / 12 = 1276.67 rounds to 1277, giving 352;
            // 106 × 40 / 12 = 353.33 rounds to 353, giving -572.
            xst.NullBasedArray[LoopIndex - 1] = -925 + PABCSystem.PABCSystem.Round(xst0.NullBasedArray[LoopIndex - 1] * 40 / 12d);
            yst.NullBasedArray[LoopIndex - 1] = -925 + PABCSystem.PABCSystem.Round(yst0.NullBasedArray[LoopIndex - 1] * 40 / 12d);
  }
          MarkerSize = 35;
          check = false;
}
            break;
          }
        }
        // Example: with DragStartX 100 and MouseX 130 the map moves 30 pixels right, and
        // DragStartX becomes 130, so the next frame adds nothing unless the cursor moves again.
        if (move)
        {
          MapOffsetX = MapOffsetX - DragStartX + MouseX;
          DragStartX = MouseX;
          MapOffsetY = MapOffsetY - DragStartY + MouseY;
          DragStartY = MouseY;
        }
        graphabc.Window().Clear(graphabc.RGB(242,241,240));
        // Each else pairs with the nearest if: the first with mapsize != 6 and the second with
        // mapsize != 1. Levels 2 to 5 therefore stretch horki1, level 6 draws horki6 at its own
        // size, and level 1 draws the title screen.
        if (mapsize != 1) if (mapsize != 6) horki1.Draw(MapOffsetX - xys.NullBasedArray[mapsize - 1], MapOffsetY - xys.NullBasedArray[mapsize - 1], mapWidth, mapHeight); 
        else horki6.Draw(MapOffsetX - xys.NullBasedArray[mapsize - 1], MapOffsetY - xys.NullBasedArray[mapsize - 1]);
        else 
        {
          // Title screen: the background, the bottom tab that opens the sheet, and the open
          // button.
          start0.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          botn.Draw(0,graphabc.WindowHeight() - 60);
          graphabc.SetPenColor(graphabc.RGB(248,202,67));
          graphabc.SetPenWidth(3);
          graphabc.SetBrushColor(graphabc.RGB(254,246,112));
          // When the cursor is over the button, a wider box with the lupa picture is drawn;
          // otherwise a small box with a drawn magnifier.
          if (open)
          {
            graphabc.RoundRect(graphabc.WindowWidth() - 20,graphabc.WindowHeight() - 10,graphabc.WindowWidth() - 175,graphabc.WindowHeight() - 90,30,30);
            lupa.Draw(graphabc.WindowWidth() - 185,graphabc.WindowHeight() - 95);
          }
          else 
          {
            graphabc.RoundRect(graphabc.WindowWidth() - 20,graphabc.WindowHeight() - 10,graphabc.WindowWidth() - 65,graphabc.WindowHeight() - 55,30,30);
            graphabc.Circle(graphabc.WindowWidth() - 47,graphabc.WindowHeight() - 37,11);
            graphabc.Line(graphabc.WindowWidth() - 30,graphabc.WindowHeight() - 20,graphabc.WindowWidth() - 40,graphabc.WindowHeight() - 30);
          }
        }
        // The else pairs with the inner test, so the hovered marker is skipped here entirely.
        // Markers 1, 8 and 10, the ones that open a group panel, use the stars picture, and all
        // the others use staru.
        for (var index = 1; index <= 14; index++)
        {
          if (minist != index) if ((index != 1) && (index != 10) && (index != 8)) staru.Draw(MapOffsetX + xst.NullBasedArray[index - 1],MapOffsetY + yst.NullBasedArray[index - 1],MarkerSize,MarkerSize); 
          else stars.Draw(MapOffsetX + xst.NullBasedArray[index - 1],MapOffsetY + yst.NullBasedArray[index - 1],MarkerSize,MarkerSize);
        }
        // Captions appear only above level 3, matching the condition under which mouseMove sets
        // minist.
        if (mapsize > 3)
        {
          // The handlers change minist on the window's thread, so the caption is drawn from the one
          // value read here.
          byte minist = International_Map_of_Horki_town.minist;
          switch(minist)
          {
            // Each case draws the miniM box above and to the left of the marker, then an enlarged
            // star six pixels wider, moved 3 left, in place of the skipped normal one, then the
            // caption lines.
            case 1:
            {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            stars.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
graphabc.SetBrushColor(Color.White);
            graphabc.SetFontColor(Color.Black);
            
            graphabc.SetFontSize(17);
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 90,"Братская могила");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"жертв фашизма");
            
            break;
}
            // Markers 2 and 9 have no caption, and their base positions lie outside the map
            // picture.
            case 2: 
            case 9: {
            break;
}
            case 3: {
            
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(17);
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 90,"Братская могила");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"советских воинов");
            
            break;
}
            case 4: {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(16);
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 95,"Могила жертв");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 70,"фашизма. Жерт-");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 45,"вам  Холокоста");
            
            break;
}
            case 5: {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(15);
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 90,"Могила советских");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"военнопленных  ");
            
            break;
}
            case 6: {
            // Cases 6, 8, 10, 11 and 12 stretch the box to 200 by 70 and draw it 25 pixels lower
            // than the other cases.
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] + 25 - 110,200,70);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(18);
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Памятник    ");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 50,"освобождeния  ");
            
            break;
}
            case 7: {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(15);
            graphabc.SetFontColor(Color.Black);
            
            // Cases 7, 13 and 14 issue their lines from the bottom up, so the last call gives the
            // top line; to change the layout, change the y values, not the order of the calls.
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 40,"и служащим БГСХА");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"студентам, рабочим");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"преподавателям,");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 100,"Памятник");
            
            break;
}
            case 8: {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] + 25 - 110,200,70);
            stars.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(18);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Мемориальные");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 50,"доски  ");
            
            break;
}
            case 10: {
            
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] + 25 - 110,200,70);
            stars.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(18);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 55,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Аллея героев");
            
            break;
}
            case 11: {
            
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] + 25 - 110,200,70);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(18);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Бюст    ");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 50,"Якубовскому  ");
            
            break;
}
            case 12: {
            
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] + 25 - 110,200,70);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(18);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Памятник    ");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 60,MapOffsetY + yst.NullBasedArray[minist - 1] - 50,"Кидалинскому  ");
            
            break;
}
            case 13: {
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(15);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 40,"войны");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"Отечественной");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"Великой");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 100,"Памятник жертвам");
            
            break;
}
            case 14: {
            
            miniM.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 80,MapOffsetY + yst.NullBasedArray[minist - 1] - 110);
            staru.Draw(MapOffsetX + xst.NullBasedArray[minist - 1] - 3,MapOffsetY + yst.NullBasedArray[minist - 1],MarkerSize + 6,MarkerSize + 6);
            
graphabc.SetBrushColor(Color.White);
            
            graphabc.SetFontSize(15);
            
            graphabc.SetFontColor(Color.Black);
            
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 40,"Армии");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 60,"воинов Красной");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 80,"братских могилах");
            graphabc.TextOut(MapOffsetX + xst.NullBasedArray[minist - 1] - 62,MapOffsetY + yst.NullBasedArray[minist - 1] - 100,"Памятник на");
            
            break;
}
          }
        }
        // Holds the frame loop until the detail closes. Each frame the text panel moves 25 right
        // from -400 until it reaches 50 (18 frames), and the picture moves 25 left from 1000 to
        // 450 (22 frames). InfoUP reverses both, and once the text panel is at -500 the loop
        // clears Info, post and InfoUP.
        while (post)
        {
          Mhorki.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          if ((InfoPanelX < 50) && !InfoUP) InfoPanelX += 25;
          if ((InfoPanelX >= -500) && animating && InfoUP) InfoPanelX -= 25;
          if ((InfoPanelX <= -500) && animating && InfoUP)
          {
            Info = 0;
            post = false;
            InfoUP = false;
          }
          menu.Draw(InfoPanelX,InfoPanelY,400,450);
          // Values with no listed case draw only the empty panel.
          switch(Info)
          {
            case 3: {
            PostText3.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 4: {
            PostText4.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 5: {
            PostText5.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 6: {
            PostText6.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 7: {
            PostText7.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 8:
            case 9:
            case 10: {
            break;
}
            case 11: {
            PostText10.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 12: {
            PostText11.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 13: {
            PostText12.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 14: {
            PostText13.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20: {
            break;
}
            case 21: {
            PostText21.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 22: {
            PostText22.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 23:
            case 24:
            case 25:
            case 26:
            case 27: {
            break;
}
            case 28: {
            PostText28.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 29: {
            PostText29.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 30: {
            break;
}
            case 31: {
            PostText31.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 32: {
            PostText32.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
            case 33: {
            PostText33.Draw(InfoPanelX + 15,InfoPanelY + 20);
            break;
}
          }
          // Drawn over the panel at the same size; its button lies in the corner that the InfoUP
          // click box in mouseDown covers.
          exit.Draw(InfoPanelX,InfoPanelY,400,450);
          if ((PostPanelX > 450) && !InfoUP) PostPanelX -= 25;
          if ((PostPanelX <= 1000) && animating && InfoUP) PostPanelX += 25;
          switch(Info)
          {
            case 3: {
            PostPicture3.Draw(PostPanelX,PostPanelY);
            break;
}
            case 4: {
            PostPicture4.Draw(PostPanelX,PostPanelY);
            break;
}
            case 5: {
            PostPicture5.Draw(PostPanelX,PostPanelY);
            break;
}
            case 6: {
            PostPicture6.Draw(PostPanelX,PostPanelY);
            break;
}
            case 7: {
            PostPicture7.Draw(PostPanelX,PostPanelY);
            break;
}
            case 8:
            case 9:
            case 10: {
            break;
}
            case 11: {
            PostPicture10.Draw(PostPanelX,PostPanelY);
            break;
}
            case 12: {
            PostPicture11.Draw(PostPanelX,PostPanelY);
            break;
}
            case 13: {
            PostPicture12.Draw(PostPanelX,PostPanelY);
            break;
}
            case 14: {
            PostPicture13.Draw(PostPanelX,PostPanelY);
            break;
}
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20: {
            break;
}
            case 21: {
            PostPicture21.Draw(PostPanelX,PostPanelY);
            break;
}
            case 22: {
            PostPicture22.Draw(PostPanelX,PostPanelY);
            break;
}
            case 23:
            case 24:
            case 25:
            case 26:
            case 27: {
            break;
}
            case 28: {
            PostPicture28.Draw(PostPanelX,PostPanelY);
            break;
}
            case 29: {
            PostPicture29.Draw(PostPanelX,PostPanelY);
            break;
}
            case 30: {
            break;
}
            case 31: {
            PostPicture31.Draw(PostPanelX,PostPanelY);
            break;
}
            case 32: {
            PostPicture32.Draw(PostPanelX,PostPanelY);
            break;
}
            case 33: {
            PostPicture33.Draw(PostPanelX,PostPanelY);
            break;
}
          }
          graphabc.Redraw();
        }
        // Group panel for marker 1. The left panel moves 25 per frame from -300 to 300 and the
        // right one from 800 to 250. On REpostUp both move back out, and the loop ends when the
        // left panel reaches -300. A choice click clears repost, which ends the loop and leaves
        // post to take over on the next frame.
        while (repost && (Info == 1))
        {
          Mhorki.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          if ((InfoPanelX <= 275) && !REpostUp) InfoPanelX += 25;
          if ((InfoPanelX >= -300) && animating && REpostUp) InfoPanelX -= 25;
          if ((InfoPanelX <= -300) && animating && REpostUp)
          {
            Info = 0;
            repost = false;
            REpostUp = false;
          }
          miniM.Draw(InfoPanelX,InfoPanelY,250,100);
          
            graphabc.SetBrushColor(Color.White);
            graphabc.SetFontColor(Color.Black);
            graphabc.SetFontSize(16);
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 50,"жертв фашизма");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 30,"подпольщиков и");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 10,"Братская могила");
          if ((PostPanelX >= 275) && !REpostUp) PostPanelX -= 25;
          if ((PostPanelX <= 1000) && animating && REpostUp) PostPanelX += 25;
          miniM.Draw(PostPanelX,PostPanelY,250,100);
          
            graphabc.SetFontSize(17);
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 45,"советских воинов");
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 25,"Братская могила");
          
            graphabc.SetPenWidth(3);
            graphabc.SetPenColor(graphabc.RGB(16,202,68));
            graphabc.SetBrushColor(Color.White);
            // Close circle at 30 left and 50 down from the left panel's corner, with radius 20,
            // the same spot the REpostUp box in mouseDown covers.
            graphabc.Circle(InfoPanelX - 30,InfoPanelY + 50,20);
            graphabc.Line(InfoPanelX - 38,InfoPanelY + 42,InfoPanelX - 22,InfoPanelY + 58);
            graphabc.Line(InfoPanelX - 22,InfoPanelY + 42,InfoPanelX - 38,InfoPanelY + 58);
          
          graphabc.Redraw();
        }
        // Same slide and close rules as the group loop for marker 1, with the texts for marker 8.
        while (repost && (Info == 8))
        {
          Mhorki.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          if ((InfoPanelX <= 275) && !REpostUp) InfoPanelX += 25;
          if ((InfoPanelX >= -300) && animating && REpostUp) InfoPanelX -= 25;
          if ((InfoPanelX <= -300) && animating && REpostUp)
          {
            Info = 0;
            repost = false;
            REpostUp = false;
          }
          miniM.Draw(InfoPanelX,InfoPanelY,250,100);
          
            graphabc.SetBrushColor(Color.White);
            graphabc.SetFontColor(Color.Black);
            graphabc.SetFontSize(15);
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 70,"движения");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 50,"антифишистского");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 30,"участникам Горецкого");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 10,"Мемориальная доска");
            
          if ((PostPanelX >= 275) && !REpostUp) PostPanelX -= 25;
          if ((PostPanelX <= 1000) && animating && REpostUp) PostPanelX += 25;
          miniM.Draw(PostPanelX,PostPanelY,250,100);
          
            graphabc.SetFontSize(15);
            
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 70,"медецинских сестёр");
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 50,"отрядам и отряду");
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 30,"двум истребительным");
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 10,"Мемориальная доска");
          
            graphabc.SetPenWidth(3);
            graphabc.SetPenColor(graphabc.RGB(16,202,68));
            graphabc.SetBrushColor(Color.White);
            graphabc.Circle(InfoPanelX - 30,InfoPanelY + 50,20);
            graphabc.Line(InfoPanelX - 38,InfoPanelY + 42,InfoPanelX - 22,InfoPanelY + 58);
            graphabc.Line(InfoPanelX - 22,InfoPanelY + 42,InfoPanelX - 38,InfoPanelY + 58);
          
          graphabc.Redraw();
        }
        // Group panel for marker 10, drawn over the allea picture. The third panel slides with the
        // left one, but only the left panel decides when the loop ends.
        while (repost && (Info == 10))
        {
          allea.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          
          if ((InfoPanelX <= 275) && !REpostUp) InfoPanelX += 25;
          if ((InfoPanelX >= -300) && animating && REpostUp) InfoPanelX -= 25;
          if ((InfoPanelX <= -300) && animating && REpostUp)
          {
            Info = 0;
            repost = false;
            REpostUp = false;
          }
          miniM.Draw(InfoPanelX,InfoPanelY,250,100);
          
            graphabc.SetBrushColor(Color.White);
            graphabc.SetFontColor(Color.Black);
            graphabc.SetFontSize(17);
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 46,"Памятный знак");
            graphabc.TextOut(InfoPanelX + 20,InfoPanelY + 24,"Г.У. Дольникову");
          if ((PostPanelX >= 275) && !REpostUp) PostPanelX -= 25;
          if ((PostPanelX <= 1000) && animating && REpostUp) PostPanelX += 25;
          miniM.Draw(PostPanelX,PostPanelY,250,100);
          
            graphabc.SetFontSize(17);
            
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 46,"Н.Ф. Шиндикову");
            graphabc.TextOut(PostPanelX + 20,PostPanelY + 24,"Памятный знак");
          
          if ((ThirdPanelX <= 275) && !REpostUp) ThirdPanelX += 25;
          if ((ThirdPanelX >= -300) && animating && REpostUp) ThirdPanelX -= 25;
          
          miniM.Draw(ThirdPanelX,ThirdPanelY,250,100);
          
            graphabc.SetBrushColor(Color.White);
            graphabc.SetFontColor(Color.Black);
            graphabc.SetFontSize(17);
            graphabc.TextOut(ThirdPanelX + 20,ThirdPanelY + 46,"Ф.А. Угначёву");
            graphabc.TextOut(ThirdPanelX + 20,ThirdPanelY + 24,"Памятный знак");
            graphabc.SetPenWidth(3);
            graphabc.SetPenColor(graphabc.RGB(16,202,68));
            graphabc.Circle(InfoPanelX - 30,InfoPanelY + 50,20);
            graphabc.Line(InfoPanelX - 38,InfoPanelY + 42,InfoPanelX - 22,InfoPanelY + 58);
            graphabc.Line(InfoPanelX - 22,InfoPanelY + 42,InfoPanelX - 38,InfoPanelY + 58);
          
          graphabc.Redraw();
        }
        // Map buttons, drawn only off the title screen. Their boxes are the same ones mouseDown
        // tests for zoom in, zoom out, search, back and help.
        if (mapsize != 1)
        {
          graphabc.SetPenColor(Color.LightGray);
          graphabc.SetPenWidth(2);
          graphabc.SetBrushColor(Color.White);
          // Zoom-in button with a plus sign.
          graphabc.RoundRect(graphabc.WindowWidth() - 60,graphabc.WindowHeight() - 60,graphabc.WindowWidth() - 20,graphabc.WindowHeight() - 20,20,20);
          graphabc.Line(graphabc.WindowWidth() - 50,graphabc.WindowHeight() - 40,graphabc.WindowWidth() - 30,graphabc.WindowHeight() - 40);
          graphabc.Line(graphabc.WindowWidth() - 40,graphabc.WindowHeight() - 50,graphabc.WindowWidth() - 40,graphabc.WindowHeight() - 30);
          // Zoom-out button with a minus sign.
          graphabc.RoundRect(graphabc.WindowWidth() - 120,graphabc.WindowHeight() - 60,graphabc.WindowWidth() - 80,graphabc.WindowHeight() - 20,20,20);
          graphabc.Line(graphabc.WindowWidth() - 110,graphabc.WindowHeight() - 40,graphabc.WindowWidth() - 90,graphabc.WindowHeight() - 40);
          graphabc.SetPenColor(graphabc.RGB(0,80,252));
          graphabc.SetPenWidth(2);
          graphabc.SetBrushColor(graphabc.RGB(0,139,252));
          // Search button with four drawn lines.
          graphabc.RoundRect(graphabc.WindowWidth() - 60,graphabc.WindowHeight() - 120,graphabc.WindowWidth() - 20,graphabc.WindowHeight() - 80,20,20);
          graphabc.Line(graphabc.WindowWidth() - 53,graphabc.WindowHeight() - 112,graphabc.WindowWidth() - 27,graphabc.WindowHeight() - 112);
          graphabc.Line(graphabc.WindowWidth() - 50,graphabc.WindowHeight() - 104,graphabc.WindowWidth() - 30,graphabc.WindowHeight() - 104);
          graphabc.Line(graphabc.WindowWidth() - 53,graphabc.WindowHeight() - 96,graphabc.WindowWidth() - 27,graphabc.WindowHeight() - 96);
          graphabc.Line(graphabc.WindowWidth() - 50,graphabc.WindowHeight() - 88,graphabc.WindowWidth() - 30,graphabc.WindowHeight() - 88);
          graphabc.SetPenWidth(3);
          graphabc.SetPenColor(graphabc.RGB(235,71,58));
          graphabc.SetBrushColor(graphabc.RGB(253,99,87));
          // Back button with an arrow pointing left.
          graphabc.RoundRect(20,graphabc.WindowHeight() - 20,60,graphabc.WindowHeight() - 60,20,20);
          graphabc.Line(26,graphabc.WindowHeight() - 40,54,graphabc.WindowHeight() - 40);
          graphabc.Line(26,graphabc.WindowHeight() - 40,40,graphabc.WindowHeight() - 50);
          graphabc.Line(26,graphabc.WindowHeight() - 40,40,graphabc.WindowHeight() - 30);
          graphabc.SetPenWidth(2);
          graphabc.SetPenColor(graphabc.RGB(43,217,121));
          graphabc.SetBrushColor(graphabc.RGB(58,235,137));
          // Help button, drawn as a box with SpravkaIcon over it.
          graphabc.RoundRect(20,20,60,60,30,30);
          SpravkaIcon.Draw(20,20);
        }
        // The sheet rises 25 pixels per frame from 800 to 200 (24 frames). shirmUP lowers it back
        // to 800 and then ends the loop. botn1 is the tab, drawn 60 pixels above the sheet, which
        // is where the close click is tested.
        while (shirm)
        {
          start1.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          if ((ShirmPanelY > 200) && !shirmUP) ShirmPanelY -= 25;
          if ((ShirmPanelY <= 800) && animating && shirmUP) ShirmPanelY += 25;
          if ((ShirmPanelY >= 800) && animating && shirmUP)
          {
            shirm = false;
            shirmUP = false;
          }
          graphabc.SetPenColor(Color.LightGray);
          graphabc.SetBrushColor(Color.White);
          
          ShirmTitle.Draw(ShirmPanelX,ShirmPanelY);
          graphabc.SetFontColor(Color.LightGray);
          graphabc.SetFontSize(25);
          botn1.Draw(0,ShirmPanelY - 60);
          
          graphabc.Redraw();
        }
        // Each strip moves 40 left per frame until it is at 0. Strip 5 starts at 1280 and needs 32
        // frames, landing exactly on 0 because every start value is a multiple of 40. The map then
        // opens at level 2 with zero offset.
        while (openMAP)
        {
          start1.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          for (LoopIndex = 1; LoopIndex <= 5; LoopIndex++)
          {
            if (xl.NullBasedArray[LoopIndex - 1] > 0) xl.NullBasedArray[LoopIndex - 1] = xl.NullBasedArray[LoopIndex - 1] - 40;
            linee.NullBasedArray[LoopIndex - 1].Draw(xl.NullBasedArray[LoopIndex - 1],yl.NullBasedArray[LoopIndex - 1]);
          }
          if (xl.NullBasedArray[4] == 0) 
          {
            mapsize = 2;
            MapOffsetX = 0;
            MapOffsetY = 0;
            check = true;
            openMAP = false;
          }
          graphabc.Redraw();
        }
        // The help text scrolls up 1 pixel per frame from 200 toward -1400, and the close circle
        // rises 10 per frame from 900 to 700. There is no close-request stage: the click clears
        // sprav directly. spravka is drawn after the text, so it lies on top of it.
        while (sprav)
        {
          if (ThirdPanelY > -1400) ThirdPanelY--;
          if (PostPanelY > 700) PostPanelY -= 10;
          graphabc.ClearWindow();
          
          SpravkaText.Draw(ThirdPanelX,ThirdPanelY);
          spravka.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          
          graphabc.SetPenWidth(3);
          graphabc.SetPenColor(graphabc.RGB(235,71,58));
          graphabc.SetBrushColor(graphabc.RGB(253,99,87));
          graphabc.Circle(PostPanelX,PostPanelY,20);
          graphabc.Line(PostPanelX - 8,PostPanelY - 8,PostPanelX + 8,PostPanelY + 8);
          graphabc.Line(PostPanelX + 8,PostPanelY - 8,PostPanelX - 8,PostPanelY + 8);
          graphabc.Redraw();
        }
        // Each corner picture moves 20 pixels per frame toward the middle. Corner 1 goes from
        // -400,-400 to 0,0 in 20 frames, and the others end at 400,0, 400,400 and 0,400. The title
        // screen is then requested through check.
        while (closeMAP)
        {
          horki1.Draw(MapOffsetX - xys.NullBasedArray[mapsize - 1],MapOffsetY - xys.NullBasedArray[mapsize - 1],mapWidth,mapHeight);
          xcr.NullBasedArray[0] = xcr.NullBasedArray[0] + 20;
          ycr.NullBasedArray[0] = ycr.NullBasedArray[0] + 20;
          xcr.NullBasedArray[1] = xcr.NullBasedArray[1] - 20;
          ycr.NullBasedArray[1] = ycr.NullBasedArray[1] + 20;
          xcr.NullBasedArray[2] = xcr.NullBasedArray[2] - 20;
          ycr.NullBasedArray[2] = ycr.NullBasedArray[2] - 20;
          xcr.NullBasedArray[3] = xcr.NullBasedArray[3] + 20;
          ycr.NullBasedArray[3] = ycr.NullBasedArray[3] - 20;
          for (LoopIndex = 1; LoopIndex <= 4; LoopIndex++)
          {
            corn.NullBasedArray[LoopIndex - 1].Draw(xcr.NullBasedArray[LoopIndex - 1],ycr.NullBasedArray[LoopIndex - 1]);
          }
          if (xcr.NullBasedArray[0] == 0) 
          {
            mapsize = 1;
            check = true;
            closeMAP = false;
          }
          
          graphabc.Redraw();
        }
        // The list drops 40 pixels per frame from -600 while it is above 800 / 2 - 350 = 50,
        // stopping at 80 after 17 frames. searchUp raises it 40 per frame until it is at -700 or
        // above the window, then ends the loop.
        while (search)
        {
          Mhorki.Draw(0,0,graphabc.WindowWidth(),graphabc.WindowHeight());
          if ((SearchPanelY < graphabc.WindowHeight() / 2 - 350) && !searchUp) SearchPanelY += 40;
          if ((SearchPanelY >= -700) && animating && searchUp) SearchPanelY -= 40;
          if ((SearchPanelY <= -700) && animating && searchUp)
          {
            search = false;
            searchUp = false;
          }
          graphabc.SetPenColor(Color.LightGray);
          graphabc.SetBrushColor(Color.White);
          
          menu.Draw(SearchPanelX - 25,SearchPanelY,450,700);
          graphabc.SetFontColor(Color.LightGray);
          graphabc.SetFontSize(25);
          graphabc.TextOut(SearchPanelX + 15,SearchPanelY + 15,"Памятники города Горки");
          graphabc.SetBrushColor(graphabc.RGB(239,239,239));
          graphabc.FillRoundRect(SearchPanelX + 145,SearchPanelY + 650,SearchPanelX + 255,SearchPanelY + 680,40,20);
          graphabc.SetPenWidth(5);
          
          graphabc.Line(SearchPanelX + 160,SearchPanelY + 670,SearchPanelX + 200,SearchPanelY + 660);
          graphabc.Line(SearchPanelX + 240,SearchPanelY + 670,SearchPanelX + 200,SearchPanelY + 660);
          
          graphabc.SetPenWidth(2);
          graphabc.SetFontSize(12);
          graphabc.SetFontColor(Color.Black);
          graphabc.SetBrushColor(Color.Lime);
          // Icons for the 13 rows, each 40 pixels apart. The hovered row's icon is 26 pixels and
          // moved 3 left instead of 20. Rows 8 and 9 use the stars picture, like the group markers
          // on the map.
          for (LoopIndex = 1; LoopIndex <= 13; LoopIndex++)
          {
            if (LoopIndex == light) 
            {
              if ((LoopIndex != 8) && (LoopIndex != 9)) staru.Draw(SearchPanelX - 9,SearchPanelY + 30 + LoopIndex * 40,26,26);
              else 
              {
                stars.Draw(SearchPanelX - 9,SearchPanelY + 30 + LoopIndex * 40,26,26);
              }
            }
            else 
            {
              if ((LoopIndex != 8) && (LoopIndex != 9)) staru.Draw(SearchPanelX - 6,SearchPanelY + 30 + LoopIndex * 40,20,20); 
              else stars.Draw(SearchPanelX - 6,SearchPanelY + 30 + LoopIndex * 40,20,20);
            }
          }
          // Every row is first written in black; the switch below then writes the hovered row
          // again in a second colour over it.
          graphabc.SetBrushColor(Color.White);
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 70,"Братская могила подпольщиков и жертв");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 87,"фашизма");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 110,"Памятник жертвам Великой Отечественной");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 127,"войны");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 150,"Братская могила советских воинов");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 190,"Могила жертв фашизма");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 230,"Могила советских военнопленных");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 270,"Памятник освобождения");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 310,"Памятник преподавателям,студентам, рабо-");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 327,"чим и служащим БГСХА");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 350,"Мемориальные доски");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 390,"Аллея героев");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 430,"Бюст Якубовскому");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 470,"Памятник Кидалинскому");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 510,"Памятник жертвам Великой Отечественной войны");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 550,"Памятник на братских могилах воинов Красной");
          graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 567,"Армии");
          graphabc.SetFontColor(graphabc.RGB(225,225,44));
          switch(light)
          {
            case 1: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 70,"Братская могила подпольщиков и жертв");
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 87,"фашизма");
            break;
}
            case 2: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 110,"Памятник жертвам Великой Отечественной");
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 127,"войны");
            break;
}
            case 3: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 150,"Братская могила советских воинов");
            break;
}
            case 4: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 190,"Могила жертв фашизма");
            break;
}
            case 5: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 230,"Могила советских военнопленных");
            break;
}
            case 6: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 270,"Памятник освобождения");
            break;
}
            case 7: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 310,"Памятник преподавателям,студентам, рабо-");
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 327,"чим и служащим БГСХА");
            break;
}
            case 8: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 350,"Мемориальные доски");
            break;
}
            case 9: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 390,"Аллея героев");
            break;
}
            case 10: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 430,"Бюст Якубовскому");
            break;
}
            case 11: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 470,"Памятник Кидалинскому");
            break;
}
            case 12: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 510,"Памятник жертвам Великой Отечественной войны");
            break;
}
            case 13: {
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 550,"Памятник на братских могилах воинов Красной");
            graphabc.TextOut(SearchPanelX + 25,SearchPanelY + 567,"Армии");
            break;
}
          }
          graphabc.Redraw();
        }
        // Shows the frame built by the outer loop when no overlay loop is running.
        graphabc.Redraw();
      }
    }
		
    /// <summary>
    /// Guard that lets EnsureRuntimeInitialized run its body only once.
    /// </summary>
    public static bool Initialized = false;
    /// <summary>
    /// Marks the program as a window program, adds the locale settings, then initialises the
    /// runtime units in the order listed.
    /// </summary>
    public static void EnsureRuntimeInitialized()
    {
      if (!Initialized) {
        Initialized = true;
        PABCSystem.PABCSystem.IsConsoleApplication = false;
        PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
        PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
        PABCSystem_implementation______.PABCSystem_implementation______.Initialize();
        PABCExtensions_implementation______.PABCExtensions_implementation______.Initialize();
        GraphABCHelper_implementation______.GraphABCHelper_implementation______.Initialize();
        GraphABC_implementation______.GraphABC_implementation______.Initialize();
      }
    }
    /// <summary>
    /// The players are replaced on every call, while the arrays are created only when null, so a
    /// second call keeps the data already stored in them.
    /// </summary>
    public static void CreateObjects()
    {
      SoundPlayer1 = new System.Media.SoundPlayer();
      SoundPlayer2 = new System.Media.SoundPlayer();
      SoundPlayerMenu = new System.Media.SoundPlayer();
      if (xst == null) xst = new NullBasedIntArray();
      if (yst == null) yst = new NullBasedIntArray();
      if (xys == null) xys = new NullBasedIntArray();
      if (xst0 == null) xst0 = new NullBasedIntArray();
      if (yst0 == null) yst0 = new NullBasedIntArray();
      if (xcr == null) xcr = new NullBasedIntArray();
      if (ycr == null) ycr = new NullBasedIntArray();
      if (xl == null) xl = new NullBasedIntArray();
      if (yl == null) yl = new NullBasedIntArray();
      if (linee == null) linee = new NullBasedPictureArray();
      if (corn == null) corn = new NullBasedPictureArray();
    }
  }
}
