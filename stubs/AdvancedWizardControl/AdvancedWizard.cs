// Stand-in for the wizard of the third-party control AdvancedWizardControl: it shows one page of
// WizardPages at a time and moves on ClickNext / ClickBack and on its own Back / Next buttons;
// Finish and Cancel close the form it stands on (DialogResult OK / Cancel).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using AdvancedWizardControl.Enums;
using AdvancedWizardControl.WizardPages;

namespace AdvancedWizardControl.Wizard
{
  public class AdvancedWizard : UserControl
  {
    /// <summary>The pages in wizard order; an added page also becomes a child control.</summary>
    public class WizardPageCollection : Collection<AdvancedWizardPage>
    {
      private readonly AdvancedWizard _wizard;

      internal WizardPageCollection(AdvancedWizard wizard) { _wizard = wizard; }

      protected override void InsertItem(int index, AdvancedWizardPage item)
      {
        base.InsertItem(index, item);
        _wizard.PageAdded(item);
      }
    }

    private readonly FlowLayoutPanel _buttonBar;
    private readonly Button _help, _back, _next, _finish, _cancel;
    private int _index = -1;
    private bool _backButtonEnabled = true, _nextButtonEnabled = true, _finishButtonEnabled = true;
    private bool _buttonsVisible = true, _finishButton = true, _helpButton = true, _touchScreen;
    private ButtonLayoutKind _buttonLayout = ButtonLayoutKind.Default;
    private FlatStyle _flatStyle = FlatStyle.Standard;

    public WizardPageCollection WizardPages { get; }

    public AdvancedWizardPage CurrentPage
    {
      get { return _index >= 0 && _index < WizardPages.Count ? WizardPages[_index] : null; }
    }

    public bool CurrentPageIsFinishPage { get; set; }
    public bool ProcessKeys { get; set; }

    public bool BackButtonEnabled { get { return _backButtonEnabled; } set { _backButtonEnabled = value; UpdateButtons(); } }
    public bool NextButtonEnabled { get { return _nextButtonEnabled; } set { _nextButtonEnabled = value; UpdateButtons(); } }
    public bool FinishButtonEnabled { get { return _finishButtonEnabled; } set { _finishButtonEnabled = value; UpdateButtons(); } }
    public bool ButtonsVisible { get { return _buttonsVisible; } set { _buttonsVisible = value; UpdateButtons(); } }
    public bool FinishButton { get { return _finishButton; } set { _finishButton = value; UpdateButtons(); } }
    public bool HelpButton { get { return _helpButton; } set { _helpButton = value; UpdateButtons(); } }
    public bool TouchScreen { get { return _touchScreen; } set { _touchScreen = value; UpdateButtons(); } }
    public ButtonLayoutKind ButtonLayout { get { return _buttonLayout; } set { _buttonLayout = value; UpdateButtons(); } }
    public FlatStyle FlatStyle { get { return _flatStyle; } set { _flatStyle = value; UpdateButtons(); } }

    public string BackButtonText { get { return _back.Text; } set { _back.Text = value; } }
    public string NextButtonText { get { return _next.Text; } set { _next.Text = value; } }
    public string FinishButtonText { get { return _finish.Text; } set { _finish.Text = value; } }
    public string CancelButtonText { get { return _cancel.Text; } set { _cancel.Text = value; } }
    public string HelpButtonText { get { return _help.Text; } set { _help.Text = value; } }

    public AdvancedWizard()
    {
      WizardPages = new WizardPageCollection(this);
      _help = new Button { Text = "&Help" };
      _back = new Button { Text = "< Back" };
      _next = new Button { Text = "Next >" };
      _finish = new Button { Text = "&Finish" };
      _cancel = new Button { Text = "&Cancel" };
      _back.Click += (s, e) => ClickBack();
      _next.Click += (s, e) => ClickNext();
      _finish.Click += (s, e) => CloseForm(DialogResult.OK);
      _cancel.Click += (s, e) => CloseForm(DialogResult.Cancel);
      _buttonBar = new FlowLayoutPanel
      {
        Dock = DockStyle.Bottom,
        FlowDirection = FlowDirection.RightToLeft,
        WrapContents = false,
        Padding = new Padding(4),
        Height = 36,
      };
      Controls.Add(_buttonBar);
      UpdateButtons();
    }

    public void ClickNext()
    {
      if (_index + 1 >= WizardPages.Count) return;
      WizardPages[_index + 1].PreviousPage = _index;
      ShowPage(_index + 1);
    }

    public void ClickBack()
    {
      if (_index <= 0) return;
      int previous = CurrentPage.PreviousPage;
      if (previous < 0 || previous >= _index) previous = _index - 1;
      ShowPage(previous);
    }

    private void PageAdded(AdvancedWizardPage page)
    {
      if (!Controls.Contains(page)) Controls.Add(page);
      if (_index < 0) _index = 0;
      ShowPage(_index);
    }

    private void ShowPage(int index)
    {
      _index = index;
      // Back is offered from the second page on; the last page is the finish page.
      _backButtonEnabled = index > 0;
      CurrentPageIsFinishPage = index == WizardPages.Count - 1;
      foreach (Control control in Controls)
        if (control is AdvancedWizardPage page) page.Visible = page == CurrentPage;
      CurrentPage?.BringToFront();
      UpdateButtons();
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      if (e.Control == _buttonBar) return;
      // The button bar docks first (it is the last child), the pages fill the rest.
      Controls.SetChildIndex(_buttonBar, Controls.Count - 1);
      if (e.Control is AdvancedWizardPage page) page.Visible = page == CurrentPage;
    }

    private void UpdateButtons()
    {
      if (_buttonBar == null) return;
      _buttonBar.Visible = _buttonsVisible;
      _buttonBar.Height = _touchScreen ? 56 : 36;
      // The bar flows right to left: the last button of the layout comes first.
      Button[] order = _buttonLayout == ButtonLayoutKind.HelpNextBackCancel
        ? new[] { _cancel, _finish, _back, _next }
        : new[] { _cancel, _finish, _next, _back };
      _buttonBar.SuspendLayout();
      _buttonBar.Controls.Clear();
      _buttonBar.Controls.AddRange(order);
      _buttonBar.Controls.Add(_help);
      foreach (Button button in new[] { _help, _back, _next, _finish, _cancel })
      {
        button.FlatStyle = _flatStyle;
        button.Size = _touchScreen ? new Size(100, 44) : new Size(80, 25);
      }
      _help.Visible = _helpButton;
      _finish.Visible = _finishButton;
      _back.Enabled = _backButtonEnabled;
      _next.Enabled = _nextButtonEnabled && _index + 1 < WizardPages.Count;
      _finish.Enabled = _finishButtonEnabled;
      _buttonBar.ResumeLayout();
    }

    private void CloseForm(DialogResult result)
    {
      Form form = FindForm();
      if (form == null) return;
      form.DialogResult = result;
      form.Close();
    }
  }
}
