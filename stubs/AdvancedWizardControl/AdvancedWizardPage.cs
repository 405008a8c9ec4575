// Stand-in for the page of the third-party wizard control AdvancedWizardControl: a panel that
// paints an optional header (background, title, subtitle, image).
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedWizardControl.Enums
{
  /// <summary>Order of the wizard's buttons, left to right after the Help button.</summary>
  public enum ButtonLayoutKind { Default, HelpNextBackCancel }
}

namespace AdvancedWizardControl.WizardPages
{
  public class AdvancedWizardPage : Panel
  {
    private const int HeaderHeight = 60;
    private bool _header = true;
    private bool _headerImageVisible = true;
    private Color _headerBackgroundColor = Color.White;
    private Font _headerFont = new Font("Tahoma", 10F, FontStyle.Bold);
    private Font _subTitleFont = new Font("Tahoma", 8F);
    private Image _headerImage;
    private string _headerTitle = string.Empty;
    private string _subTitle = string.Empty;

    /// <summary>Index of the page that Back returns to; the wizard sets it when it moves on.</summary>
    public int PreviousPage { get; set; }

    public bool Header { get { return _header; } set { _header = value; Invalidate(); } }
    public bool HeaderImageVisible { get { return _headerImageVisible; } set { _headerImageVisible = value; Invalidate(); } }
    public Color HeaderBackgroundColor { get { return _headerBackgroundColor; } set { _headerBackgroundColor = value; Invalidate(); } }
    public Font HeaderFont { get { return _headerFont; } set { _headerFont = value; Invalidate(); } }
    public Font SubTitleFont { get { return _subTitleFont; } set { _subTitleFont = value; Invalidate(); } }
    public Image HeaderImage { get { return _headerImage; } set { _headerImage = value; Invalidate(); } }
    public string HeaderTitle { get { return _headerTitle; } set { _headerTitle = value ?? string.Empty; Invalidate(); } }
    public string SubTitle { get { return _subTitle; } set { _subTitle = value ?? string.Empty; Invalidate(); } }

    public AdvancedWizardPage()
    {
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (!_header) return;
      Graphics g = e.Graphics;
      using (Brush back = new SolidBrush(_headerBackgroundColor))
        g.FillRectangle(back, 0, 0, Width, HeaderHeight);
      g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
      int textRight = Width - 10;
      if (_headerImageVisible && _headerImage != null)
      {
        int size = HeaderHeight - 12;
        g.DrawImage(_headerImage, Width - size - 6, 6, size, size);
        textRight -= size + 6;
      }
      TextRenderer.DrawText(g, _headerTitle, _headerFont, new Rectangle(10, 8, textRight - 10, 20), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
      TextRenderer.DrawText(g, _subTitle, _subTitleFont, new Rectangle(20, 30, textRight - 20, HeaderHeight - 32), ForeColor, TextFormatFlags.Left | TextFormatFlags.WordBreak);
    }
  }
}
