// Stand-in for the form bases of the maker's library IST_Library: a form with a coloured title
// panel (title label, minimise and maximise buttons) that the derived forms lay out themselves,
// and a frame of BorderView pixels in the accent colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IST_Library
{
  /// <summary>Fixed-size form with the title panel.</summary>
  public class IST_Form_LowFix_WithBorder : Form
  {
    private int _borderView;

    public Label IST_Label_Title;
    protected Panel panel_Title;
    protected Button button_Max;
    protected Button button_Min;

    /// <summary>Width in pixels of the frame drawn in the accent colour.</summary>
    public int BorderView
    {
      get { return _borderView; }
      set { _borderView = value; Invalidate(); }
    }

    public IST_Form_LowFix_WithBorder()
    {
      Color accent = IST.Colors.Default.bluesteel;
      FormBorderStyle = FormBorderStyle.FixedSingle;

      panel_Title = new Panel();
      IST_Label_Title = new Label();
      button_Max = new Button();
      button_Min = new Button();
      panel_Title.SuspendLayout();
      SuspendLayout();

      IST_Label_Title.AutoSize = true;
      IST_Label_Title.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
      IST_Label_Title.ForeColor = Color.White;
      IST_Label_Title.Location = new Point(10, 9);
      IST_Label_Title.Name = "IST_Label_Title";

      foreach (Button button in new[] { button_Min, button_Max })
      {
        button.FlatStyle = FlatStyle.Flat;
        button.ForeColor = Color.White;
        button.BackColor = accent;
        button.Size = new Size(40, 35);
        button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        button.TabStop = false;
      }
      button_Min.Name = "button_Min";
      button_Min.Text = "_";
      button_Min.Click += (s, e) => WindowState = FormWindowState.Minimized;
      button_Max.Name = "button_Max";
      button_Max.Text = "□";
      button_Max.Click += (s, e) => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;

      panel_Title.BackColor = accent;
      panel_Title.Location = new Point(0, 0);
      panel_Title.Size = new Size(ClientSize.Width, 35);
      panel_Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      panel_Title.Name = "panel_Title";
      panel_Title.Controls.Add(IST_Label_Title);
      panel_Title.Controls.Add(button_Min);
      panel_Title.Controls.Add(button_Max);
      Controls.Add(panel_Title);

      panel_Title.ResumeLayout(false);
      panel_Title.PerformLayout();
      ResumeLayout(false);
    }

    protected override void OnLoad(EventArgs e)
    {
      button_Max.Visible = MaximizeBox;
      button_Min.Visible = MinimizeBox;
      base.OnLoad(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (_borderView <= 0) return;
      using (Pen pen = new Pen(IST.Colors.Default.bluesteel, _borderView))
      {
        int half = _borderView / 2;
        e.Graphics.DrawRectangle(pen, half, half, ClientSize.Width - _borderView, ClientSize.Height - _borderView);
      }
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      Invalidate();
    }
  }

  /// <summary>The same form, resizable.</summary>
  public class IST_Form_LowSizable_WithBorder : IST_Form_LowFix_WithBorder
  {
    public IST_Form_LowSizable_WithBorder()
    {
      FormBorderStyle = FormBorderStyle.Sizable;
    }
  }
}
