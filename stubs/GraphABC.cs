// Replaces PascalABC.NET's GraphABC unit for this program: one window with its own thread, drawn
// through an off-screen picture, on Windows Forms and System.Drawing. Only the members that the
// program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
  public delegate void MouseHandler(int x, int y, int mousebutton);

  /// <summary>
  /// The graphics window. It shows the off-screen picture and hands the mouse to the program.
  /// </summary>
  public class GraphABCWindow : Form
  {
    public GraphABCWindow()
    {
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      ClientSize = new Size(GraphABC.WindowWidth(), GraphABC.WindowHeight());
      MouseDown += (s, e) => GraphABC.OnMouseDown?.Invoke(e.X, e.Y, ButtonNumber(e.Button));
      MouseUp += (s, e) => GraphABC.OnMouseUp?.Invoke(e.X, e.Y, ButtonNumber(e.Button));
      MouseMove += (s, e) => GraphABC.OnMouseMove?.Invoke(e.X, e.Y, ButtonNumber(e.Button));
      // Closing the window ends the program, while the window can still answer the program's
      // thread.
      FormClosed += (s, e) => Environment.Exit(0);
    }

    public string Caption
    {
      get => Text;
      set => Invoke(new Action(() => Text = value));
    }

    public void Clear(Color color)
    {
      GraphABC.Draw(g => g.Clear(color));
    }

    static int ButtonNumber(MouseButtons button)
    {
      if (button == MouseButtons.Left) return 1;
      if (button == MouseButtons.Right) return 2;
      return 0;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      GraphABC.PaintOn(e.Graphics);
    }
  }

  public static class GraphABC
  {
    // The program's thread draws into the buffer (Draw) while the window's thread paints it
    // (PaintOn): both hold this lock.
    static readonly object sync = new object();
    static Bitmap buffer = new Bitmap(640, 480);
    static Graphics graphics = NewGraphics();
    static GraphABCWindow window;
    static bool drawingLocked;
    static Color penColor = Color.Black;
    static int penWidth = 1;
    static Color brushColor = Color.White;
    static Color fontColor = Color.Black;
    static int fontSize = 10;

    public static MouseHandler OnMouseDown;
    public static MouseHandler OnMouseUp;
    public static MouseHandler OnMouseMove;

    /// <summary>
    /// Runs the window's message loop on a thread of its own and returns once the window is shown.
    /// </summary>
    internal static void OpenWindow()
    {
      var shown = new ManualResetEvent(false);
      var thread = new Thread(() =>
      {
        window = new GraphABCWindow();
        window.Shown += (s, e) => shown.Set();
        Application.Run(window);
      });
      thread.IsBackground = true;
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      shown.WaitOne();
    }

    static Graphics NewGraphics()
    {
      Graphics g = Graphics.FromImage(buffer);
      g.Clear(Color.White);
      return g;
    }

    internal static void Draw(Action<Graphics> paint)
    {
      lock (sync) paint(graphics);
      if (!drawingLocked) window.BeginInvoke(new Action(window.Invalidate));
    }

    internal static void PaintOn(Graphics target)
    {
      lock (sync) target.DrawImageUnscaled(buffer, 0, 0);
    }

    public static GraphABCWindow Window()
    {
      return window;
    }

    public static void SetWindowSize(int w, int h)
    {
      lock (sync)
      {
        graphics.Dispose();
        buffer.Dispose();
        buffer = new Bitmap(w, h);
        graphics = NewGraphics();
      }
      window.Invoke(new Action(() => window.ClientSize = new Size(w, h)));
    }

    public static int WindowWidth()
    {
      lock (sync) return buffer.Width;
    }

    public static int WindowHeight()
    {
      lock (sync) return buffer.Height;
    }

    public static void ClearWindow()
    {
      window.Clear(Color.White);
    }

    /// <summary>
    /// From now on drawing shows only at Redraw.
    /// </summary>
    public static void LockDrawing()
    {
      drawingLocked = true;
    }

    /// <summary>
    /// Puts the off-screen picture on the window and returns once it is shown.
    /// </summary>
    public static void Redraw()
    {
      window.Invoke(new Action(window.Refresh));
    }

    public static Color RGB(int r, int g, int b)
    {
      return Color.FromArgb(r, g, b);
    }

    public static void SetPenColor(Color c) { penColor = c; }
    public static void SetPenWidth(int w) { penWidth = w; }
    public static void SetBrushColor(Color c) { brushColor = c; }
    public static void SetFontColor(Color c) { fontColor = c; }
    public static void SetFontSize(int size) { fontSize = size; }

    public static void Line(int x1, int y1, int x2, int y2)
    {
      Draw(g =>
      {
        using (var pen = new Pen(penColor, penWidth)) g.DrawLine(pen, x1, y1, x2, y2);
      });
    }

    public static void Circle(int x, int y, int r)
    {
      Draw(g =>
      {
        using (var brush = new SolidBrush(brushColor)) g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
        using (var pen = new Pen(penColor, penWidth)) g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
      });
    }

    public static void RoundRect(int x1, int y1, int x2, int y2, int w, int h)
    {
      Draw(g =>
      {
        using (var path = RoundRectPath(x1, y1, x2, y2, w, h))
        using (var brush = new SolidBrush(brushColor))
        using (var pen = new Pen(penColor, penWidth))
        {
          g.FillPath(brush, path);
          g.DrawPath(pen, path);
        }
      });
    }

    public static void FillRoundRect(int x1, int y1, int x2, int y2, int w, int h)
    {
      Draw(g =>
      {
        using (var path = RoundRectPath(x1, y1, x2, y2, w, h))
        using (var brush = new SolidBrush(brushColor)) g.FillPath(brush, path);
      });
    }

    /// <summary>
    /// A rectangle between two opposite corners, given in either order, with corners rounded by
    /// ellipses of w by h.
    /// </summary>
    static GraphicsPath RoundRectPath(int x1, int y1, int x2, int y2, int w, int h)
    {
      Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
      var path = new GraphicsPath();
      path.AddArc(r.Left, r.Top, w, h, 180, 90);
      path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
      path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
      path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
      path.CloseFigure();
      return path;
    }

    /// <summary>
    /// Writes s in the font's colour and size on a box of the brush's colour.
    /// </summary>
    public static void TextOut(int x, int y, string s)
    {
      Draw(g =>
      {
        using (var font = new Font("Arial", fontSize))
        using (var box = new SolidBrush(brushColor))
        using (var text = new SolidBrush(fontColor))
        {
          g.FillRectangle(box, new RectangleF(new PointF(x, y), g.MeasureString(s, font)));
          g.DrawString(s, font, text, x, y);
        }
      });
    }
  }

  public class Picture
  {
    readonly Bitmap image;

    /// <summary>
    /// The program writes its paths with '\'; they are opened with this system's separator.
    /// </summary>
    public Picture(string fileName)
    {
      image = new Bitmap(fileName.Replace('\\', Path.DirectorySeparatorChar));
    }

    public void Draw(int x, int y)
    {
      Draw(x, y, image.Width, image.Height);
    }

    public void Draw(int x, int y, int w, int h)
    {
      GraphABC.Draw(g => g.DrawImage(image, x, y, w, h));
    }
  }
}

namespace GraphABC_implementation______
{
  public static class GraphABC_implementation______
  {
    /// <summary>
    /// The unit's initialiser: opens the graphics window.
    /// </summary>
    public static void Initialize()
    {
      GraphABC.GraphABC.OpenWindow();
    }
  }
}
