// Stand-in for the controls of the maker's library IST_Library: plain WinForms subclasses with
// only the members that the suite's forms use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IST_Library
{
  public class IST_Button1_Small : Button { }
  public class IST_Button2_Small : Button { }
  public class IST_TextBox : TextBox { }
  public class IST_ComboBox : ComboBox { }
  public class IST_CheckBox : CheckBox { }
  public class IST_RadioButton : RadioButton { }
  public class IST_RichTextBox : RichTextBox { }

  public class IST_Label9_BlackWhite : Label { }
  public class IST_Label9_WhiteBlue : Label { }
  public class IST_Label9_BlueWhite : Label { }
  public class IST_Label10_BlackWhite : Label { }
  public class IST_Label12 : Label { }

  /// <summary>
  /// Text box holding one text for the enabled and one for the disabled state: it shows TextEnable
  /// while enabled and TextDisable while disabled (a null text leaves the shown text as it is).
  /// What is typed while enabled becomes TextEnable.
  /// </summary>
  public class IST_TextBox1 : TextBox
  {
    private string _textEnable;
    private string _textDisable;

    public string TextEnable
    {
      get { return _textEnable; }
      set { _textEnable = value; if (Enabled) Show(value); }
    }

    public string TextDisable
    {
      get { return _textDisable; }
      set { _textDisable = value; if (!Enabled) Show(value); }
    }

    private void Show(string text)
    {
      if (text != null && text != Text) Text = text;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      Show(Enabled ? _textEnable : _textDisable);
      base.OnEnabledChanged(e);
    }

    protected override void OnTextChanged(EventArgs e)
    {
      if (Enabled) _textEnable = Text;
      base.OnTextChanged(e);
    }
  }

  /// <summary>Combo box with the same enabled/disabled texts as IST_TextBox1.</summary>
  public class IST_ComboBox1 : ComboBox
  {
    private string _textEnable;
    private string _textDisable;

    public string TextEnable
    {
      get { return _textEnable; }
      set { _textEnable = value; if (Enabled) Show(value); }
    }

    public string TextDisable
    {
      get { return _textDisable; }
      set { _textDisable = value; if (!Enabled) Show(value); }
    }

    private void Show(string text)
    {
      if (text != null && text != Text) Text = text;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      Show(Enabled ? _textEnable : _textDisable);
      base.OnEnabledChanged(e);
    }

    protected override void OnTextChanged(EventArgs e)
    {
      if (Enabled) _textEnable = Text;
      base.OnTextChanged(e);
    }
  }

  /// <summary>Grid whose cells take the colour CellColor_Disable while the grid is disabled.</summary>
  public class IST_DataGridView : DataGridView
  {
    private Color _cellColorEnable = Color.Empty;

    public Color CellColor_Disable { get; set; } = SystemColors.Control;

    protected override void OnEnabledChanged(EventArgs e)
    {
      if (!Enabled)
      {
        _cellColorEnable = DefaultCellStyle.BackColor;
        DefaultCellStyle.BackColor = CellColor_Disable;
      }
      else if (_cellColorEnable != Color.Empty)
        DefaultCellStyle.BackColor = _cellColorEnable;
      base.OnEnabledChanged(e);
    }
  }
}
