/*
 * Runs a six-page setup wizard on Form_TORVETO_WizardMain. It names the pages, shows the results
 * of ti.torvetoEinrichterCheck as a checklist grid, fills each page's controls from the global
 * settings, and sets the caption and enabled state of the Weiter and Zurück buttons. The Weiter
 * caption works as a mode switch: Weiter_Main either moves the wizard on or calls Speichern_Main,
 * which runs the action for the current page. Those actions save the share settings, set up a
 * Windows server, download or copy files, write WIM settings, or pick or create an
 * operating-system setting. After most actions, Status_Update re-runs the checks and
 * Set_ButtonMain refreshes the page and buttons. Download and copy report back through callbacks
 * that refresh the page and re-enable the buttons.
 */
namespace TORVETO
{
  using System;
  using System.Linq;
  using System.Windows.Forms;
  using TypDKI = DKI_Library.TypDKI;
  using tiDB = SQL_Library.Typ;

  public partial class Form_TORVETO_WizardMain_Code
  {
    /// <summary>
    /// The form whose controls every method here reads and writes; set once by the constructor.
    /// </summary>
    public Form_TORVETO_WizardMain _form;
    /// <summary>
    /// Set by Speichern_Download_Main when a download starts; Button_Einrichter_Abbrechen_Click
    /// cancels it only when it is not null.
    /// </summary>
    private TORVETO_Download _torveTo_Download;
    private Boolean enableWinServer = false;

    /// <summary>
    /// True while RadioButton_BetriebssystemNeu is checked; set by
    /// RadioButton_Betriebssystem_CheckedChanged and read by Weiter_Main on the last page.
    /// </summary>
    private bool _newBetiebssystem = false;
    /// <summary>
    /// _copyStart and _copyEnd track the setup-file copy on page 05: Speichern_Betriebssystem_New
    /// sets start true and end false, and the copy callback swaps them. While _copyStart is true,
    /// Set_Button_Weiter_Page05 leaves Weiter disabled; once _copyEnd is true the caption returns
    /// to String02_ButtonWeiter_Weiter.
    /// </summary>
    private bool _copyStart = false;
    private bool _copyEnd = false;
    private bool _newBetiebssystem_NextWizard = false;
    /// <summary>
    /// Reset to true on every Zurück step and cleared by Weiter_Main on the last page while a new
    /// system is being created.
    /// </summary>
    private bool _betriebssystemFirstMessage = true;

    /// <summary>
    /// Matches the signature of Speichern_Download_ShowPogress so that method can re-post itself to
    /// the UI thread with BeginInvoke.
    /// </summary>
    private delegate void Speichern_Download_ShowPogressDelegate(Nullable<Int64> inTotalFileSize, Int64 inTotalBytesDownloaded, Nullable<Double> inProgressPercentage, String inErrorMsg);

    public Form_TORVETO_WizardMain_Code(Form_TORVETO_WizardMain form)
    {
      this._form = form;
    }


    /// <summary>
    /// Rebuilds the checks and the page first, then sets both buttons from the arguments. The order
    /// matters: Set_ButtonMain computes its own Enabled values, and the explicit assignments after
    /// it must win.
    /// </summary>
    public void Delegate_Kopieren(Boolean enableButtonZurück, Boolean enableButtonWeiter, IST_Library.IST_RichTextBox richTextBox, ProgressBar progressBar)
    {
      this.Status_Update();
      this.Set_ButtonMain();

      this._form.Button_Einrichter_Zurück.Enabled = enableButtonZurück;
      this._form.Button_Einrichter_Weiter.Enabled = enableButtonWeiter;

      // The form's copy output controls are replaced by the ones passed in, which are used by the
      // next TORVETO_Kopieren run.
      this._form.RichTextBox_TORVETO_Kopieren = richTextBox;
      this._form.ProgressBarStatus_TORVETO_Kopieren = progressBar;
    }

    /// <summary>
    /// Appends str, scrolls to the end, then recolours every non-empty line: a line starting with
    /// "!" turns red, any other line gets the box's normal ForeColor. Example: text "ok\n!fehlt"
    /// leaves "ok" in the default colour and "!fehlt" red.
    /// </summary>
    private void Info_Write(String str, Boolean clear = false)
    {
      // Clearing happens before the empty check, so Info_Write("", true) only empties the box.
      if (clear)
      {
        this._form.RichTextBox_Info.Clear();
      }
      if (String.IsNullOrEmpty(str))
      {
        return;
      }

      this._form.RichTextBox_Info.Text += str;

      // Putting the caret at the end before ScrollToCaret keeps the newest text in view; the
      // colouring loop below then changes the selection.
      this._form.RichTextBox_Info.SelectionStart = this._form.RichTextBox_Info.Text.Length;
      this._form.RichTextBox_Info.ScrollToCaret();

      foreach (String s in this._form.RichTextBox_Info.Lines)
      {
        if (String.IsNullOrEmpty(s))
        {
          continue;
        }
        int zeichen = this._form.RichTextBox_Info.Text.IndexOf(s);
        this._form.RichTextBox_Info.Select(zeichen, s.Length);
        if (s.Substring(0, 1) == "!")
          this._form.RichTextBox_Info.SelectionColor = System.Drawing.Color.Red;
        else
          this._form.RichTextBox_Info.SelectionColor = this._form.RichTextBox_Info.ForeColor;
      }
    }


    /// <summary>
    /// Page names must be set by Init_Pages before Status_Update and Set_ButtonMain run, because
    /// every page decision compares CurrentPage.Name with those resource names.
    /// </summary>
    public void Init()
    {
      this.Init_CheckList();
      this.Init_Pages();
      this.Init_Page_Betriebssystem_Start();
      this.Status_Update();
      this.Set_ButtonMain();
    }

    /// <summary>
    /// Builds two columns: a step text and a status image fixed at 50 pixels. The Fill mode gives
    /// the remaining width to the text column.
    /// </summary>
    public void Init_CheckList()
    {
      this._form.DataGridView_Einrichter.Columns.Clear();
      ti.dkiDataGridView.ColumnAdd_TextBox(this._form.DataGridView_Einrichter, "Schritte", "Schritte", true, true, DataGridViewColumnSortMode.NotSortable);
      var index = ti.dkiDataGridView.ColumnAdd_Image(this._form.DataGridView_Einrichter, "Status", "Status", true, true);
      this._form.DataGridView_Einrichter.Columns[index].Width = 50;
      this._form.DataGridView_Einrichter.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this._form.DataGridView_Einrichter.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    }

    /// <summary>
    /// Needs at least six wizard pages. Indexes 0 to 5 get the resource names that the rest of the
    /// code uses to recognise the current page.
    /// </summary>
    private void Init_Pages()
    {
      var count = this._form.AdvancedWizard_Einrichter.WizardPages.Count;
      this._form.AdvancedWizard_Einrichter.WizardPages[0].Name = TORVETO.RESOURCE.Resource_WizardMain.Page00_Name_SetFreigabe;
      this._form.AdvancedWizard_Einrichter.WizardPages[1].Name = TORVETO.RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten;
      this._form.AdvancedWizard_Einrichter.WizardPages[2].Name = TORVETO.RESOURCE.Resource_WizardMain.Page02_Name_DateiLokal;
      this._form.AdvancedWizard_Einrichter.WizardPages[3].Name = TORVETO.RESOURCE.Resource_WizardMain.Page03_Name_DateiFreigabe;
      this._form.AdvancedWizard_Einrichter.WizardPages[4].Name = TORVETO.RESOURCE.Resource_WizardMain.Page04_Name_PEImageFix;
      this._form.AdvancedWizard_Einrichter.WizardPages[5].Name = TORVETO.RESOURCE.Resource_WizardMain.Page05_Name_Betriebssystem;
    }


    /// <summary>
    /// Sets the header label and header text for the current page, then calls that page's own init
    /// method. The checks are separate ifs, so a page whose name matches none of the six gets no
    /// header change.
    /// </summary>
    public void Init_Page_Main()
    {
      var name = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;

      if (name == RESOURCE.Resource_WizardMain.Page00_Name_SetFreigabe)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page00_Kopf_Label_FreigabeEinrichten;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page00_Kopf_Text;
        this.Init_Page_Freigabe();
      }

      if (name == RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page01_Kopf_Label_WindowsServerEinrichten;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page01_Kopf_Text;
        this.Init_Page_WinServer_Main();
      }

      if (name == RESOURCE.Resource_WizardMain.Page02_Name_DateiLokal)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page02_Kopf_Label_DateienLokal;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page02_Kopf_Text;
        this.Init_Page_DateiLokal();
      }

      if (name == RESOURCE.Resource_WizardMain.Page03_Name_DateiFreigabe)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page03_Kopf_Label_DateienFreigabe;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page03_Kopf_Text;
        this.Init_Page_DateiFreigabe();
      }

      if (name == RESOURCE.Resource_WizardMain.Page04_Name_PEImageFix)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page04_Kopf_Label_PEImageFix;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page04_Kopf_Text;
        this.Init_Page_FixImage();
      }

      if (name == RESOURCE.Resource_WizardMain.Page05_Name_Betriebssystem)
      {
        this._form.Label_Kopf.Text = RESOURCE.Resource_WizardMain.Page05_Kopf_Label_Betriebssystem;
        this._form.RichtText_Kopf.Text = RESOURCE.Resource_WizardMain.Page05_Kopf_Text;
        this.Init_Page_Betriebssystem_Main();
      }
    }

    /// <summary>
    /// Loads the share path, domain, user and password from the cached global row. The
    /// Windows-server checkbox is shown and set from the stored setting only when the path check
    /// reports CheckWinServer. Otherwise it is hidden and unchecked, and the image-folder list is
    /// reloaded. The info box is cleared and then shows the path and access messages.
    /// </summary>
    private void Init_Page_Freigabe()
    {
      this._form.TextBox_TORVETO_Verzeichnis.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
      this._form.TextBox_TORVETO_Domaene.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne;
      this._form.TextBox_TORVETO_Benutzername.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
      this._form.TextBox_TORVETO_Kennwort.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
      this._form.CheckBox_winServer.Enabled = true;
      this._form.Label_WindowsServerEinrichten_Help.Visible = true;

      if (ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckWinServer)
      {
        this._form.CheckBox_winServer.Visible = true;
        this._form.CheckBox_winServer.Checked = ti.varEinstellung.WinServer_Enable;
      }
      else
      {
        this._form.CheckBox_winServer.Visible = false;
        this._form.CheckBox_winServer.Checked = false;
        this._form.Label_WindowsServerEinrichten_Help.Visible = false;
        ti.torveto_DB_Einstellungen.Init_ImageOrdner_Main();
      }

      this.Info_Write(ti.torvetoEinrichterCheck.check_Freigabe_Pfad.Message, true);
      this.Info_Write(ti.torvetoEinrichterCheck.check_Freigabe_Zugriff.Message);
    }

    private void Init_Page_Freigabe_Benutzer()
    {
      var name = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
      if (String.IsNullOrEmpty(name))
      {
        return;
      }
      String[] s = name.Split(new char[] { '\\' });
      if (s.Length == 1)
        this._form.TextBox_TORVETO_Benutzername.Text = s[0];
      if (s.Length == 2)
      {
        this._form.TextBox_TORVETO_Benutzername.Text = s[1];
      }
    }


    /// <summary>
    /// Copies user and password from the share page into the server page. The local folder defaults
    /// to C:\ plus Share_Name; when Share_Root is set it becomes Share_Root plus Share_Name. For
    /// example, "D:\" and "X" give "D:\X". The result is also written back to Share_LokalerOrdner.
    /// </summary>
    private void Init_Page_WinServer_Main()
    {
      this.Init_Page_WinServer_SetCheckBox();
      this._form.Textbox_winServer_Benutzer.Text = this._form.TextBox_TORVETO_Benutzername.Text;
      this._form.Textbox_winServer_Kennwort.Text = this._form.TextBox_TORVETO_Kennwort.Text;
      this._form.Textbox_winServer_UncPfad.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
      var path = System.IO.Path.Combine(@"C:\", ti.varWinServer.Share_Name);
      if (!String.IsNullOrEmpty(ti.varWinServer.Share_Root))
      {
        path = System.IO.Path.Combine(ti.varWinServer.Share_Root, ti.varWinServer.Share_Name);
      }
      this._form.Textbox_winServer_LokalerOrdner.Text = path;
      ti.varWinServer.Share_LokalerOrdner = path;
      this._form.Textbox_winServer_Servername.Text = ti.varWinServer.Name;
      this._form.TextBox_winServer_DhcpBereich.Text = ti.varWinServer.DHCP_IpBereich;
      this.Init_Page_WinServer_DhcpComboBox();
      this.Info_Write(ti.torvetoEinrichterCheck.check_WinServer.Message, true);
    }

    /// <summary>
    /// Each option starts checked and enabled and is turned off when its check status is 0. The
    /// user option is the exception: it is only offered on a logon server whose user check status
    /// is non-zero. The three enable methods then bring the dependent labels and boxes in line.
    /// </summary>
    private void Init_Page_WinServer_SetCheckBox()
    {
      this._form.CheckBox_winServer_Benutzer.Checked = false;
      this._form.CheckBox_winServer_Benutzer.Enabled = false;
      if (ti.torvetoEinrichterCheck.check_WinServer.IsLogonServer)
      {
        if (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_Benutzer != 0)
        {
          this._form.CheckBox_winServer_Benutzer.Checked = true;
          this._form.CheckBox_winServer_Benutzer.Enabled = true;
        }
      }

      this._form.CheckBox_winServer_Freigabe.Checked = true;
      this._form.CheckBox_winServer_Freigabe.Enabled = true;
      if (ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus == 0)
      {
        this._form.CheckBox_winServer_Freigabe.Checked = false;
        this._form.CheckBox_winServer_Freigabe.Enabled = false;
      }

      this._form.CheckBox_winServer_TFTP.Checked = true;
      this._form.CheckBox_winServer_TFTP.Enabled = true;
      if (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_TFTP == 0)
      {
        this._form.CheckBox_winServer_TFTP.Checked = false;
        this._form.CheckBox_winServer_TFTP.Enabled = false;
      }

      this._form.CheckBox_winServer_DHCP.Checked = true;
      this._form.CheckBox_winServer_DHCP.Enabled = true;
      if (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_DHCP == 0)
      {
        this._form.CheckBox_winServer_DHCP.Checked = false;
        this._form.CheckBox_winServer_DHCP.Enabled = false;
      }

      this.Init_Page_WinServer_UserEnable();
      this.Init_Page_WinServer_ShareEnable();
      this.Init_Page_WinServer_DhcpEnable();
    }

    /// <summary>
    /// The user and password boxes stay read-only in every case, because their values are copied
    /// from the share page; only the labels follow the checkbox.
    /// </summary>
    private void Init_Page_WinServer_UserEnable()
    {
      var enable = this._form.CheckBox_winServer_Benutzer.Checked;
      this._form.Label_winServer_Benutzer.Enabled = enable;
      this._form.Label_winServer_Kennwort.Enabled = enable;
      this._form.Textbox_winServer_Benutzer.Enabled = false;
      this._form.Textbox_winServer_Kennwort.Enabled = false;
    }

    /// <summary>
    /// When the user check status is non-zero and the user option is unchecked, the share option is
    /// forced off. The UNC path box is always read-only, while the local folder box follows the
    /// share option.
    /// </summary>
    private void Init_Page_WinServer_ShareEnable()
    {
      if (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_Benutzer != 0)
      {
        if (!this._form.CheckBox_winServer_Benutzer.Checked)
          this._form.CheckBox_winServer_Freigabe.Checked = false;
      }
      var enable = this._form.CheckBox_winServer_Freigabe.Checked;
      this._form.Label_winServer_UncPfad.Enabled = enable;
      this._form.Label_winServer_LokalerOrdner.Enabled = enable;
      this._form.Textbox_winServer_UncPfad.Enabled = false;
      this._form.Textbox_winServer_LokalerOrdner.Enabled = enable;
    }

    /// <summary>
    /// Lists the server's IPs and selects the one that exactly matches DHCP_IP. FindStringExact
    /// returns -1 when nothing matches, which leaves no selection. When IPs is null, the combo
    /// keeps its previous items.
    /// </summary>
    private void Init_Page_WinServer_DhcpComboBox()
    {
      if (ti.varWinServer.IPs != null)
      {
        this._form.ComboBox_winServer_ServerIP.Items.Clear();
        foreach (String ip in ti.varWinServer.IPs)
          this._form.ComboBox_winServer_ServerIP.Items.Add(ip);
       var idx = this._form.ComboBox_winServer_ServerIP.FindStringExact(ti.varWinServer.DHCP_IP);
        this._form.ComboBox_winServer_ServerIP.SelectedIndex = idx;
      }
    }

    /// <summary>
    /// The server name box is always read-only; only the DHCP range and the IP choice can be edited
    /// when DHCP is checked.
    /// </summary>
    private void Init_Page_WinServer_DhcpEnable()
    {
      var enable = this._form.CheckBox_winServer_DHCP.Checked;
      this._form.Label_winServer_Servername.Enabled = enable;
      this._form.Label_winServer_DhcpBereich.Enabled = enable;
      this._form.Label_winServer_IPs.Enabled = enable;
      this._form.Textbox_winServer_Servername.Enabled = false;
      this._form.TextBox_winServer_DhcpBereich.Enabled = enable;
      this._form.ComboBox_winServer_ServerIP.Enabled = enable;
    }


    /// <summary>
    /// The first message clears the info box and the next two are appended to it.
    /// </summary>
    private void Init_Page_DateiLokal()
    {
      this.Info_Write(ti.torvetoEinrichterCheck.check_Programmverzeichnis_DateiExist.Message, true);
      this.Info_Write(ti.torvetoEinrichterCheck.check_Programmverzeichnis_PEimageLng.Message);
      this.Info_Write(ti.torvetoEinrichterCheck.check_Programmverzeichnis_AllFilesVersion.Message);
    }

    private void Init_Page_DateiFreigabe()
    {
      this.Info_Write(ti.torvetoEinrichterCheck.check_Freigabe_AllFilesExist.Message, true);
    }

    /// <summary>
    /// Shows, for both x86 and x64 images, which share values are already set, next to the current
    /// share path, user and password. The user is combined with the domain by ti.Share_User_Set.
    /// </summary>
    public void Init_Page_FixImage()
    {
      this._form.CheckBox_Verz_WinPE_x86.Checked = ti.wimIni.VarImagePE_Share.x86.CheckShare;
      this._form.CheckBox_User_WinPE_x86.Checked = ti.wimIni.VarImagePE_Share.x86.CheckUser;
      this._form.CheckBox_Kennwort_WinPE_x86.Checked = ti.wimIni.VarImagePE_Share.x86.CheckPassword;
      this._form.CheckBox_Verz_WinPE_x64.Checked = ti.wimIni.VarImagePE_Share.x64.CheckShare;
      this._form.CheckBox_User_WinPE_x64.Checked = ti.wimIni.VarImagePE_Share.x64.CheckUser;
      this._form.CheckBox_Kennwort_WinPE_x64.Checked = ti.wimIni.VarImagePE_Share.x64.CheckPassword;

      this._form.Label_FixImage_Verzeichnis.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
      var user = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
      var domain = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne;
      user = ti.Share_User_Set(domain, user);
      this._form.Label_FixImage_Benutzer.Text = user;
      this._form.Label_FixImage_Kennwort.Text = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
      this.Info_Write(ti.torvetoEinrichterCheck.check_Freigabe_PEimage_FixShare.Message, true);
    }

    /// <summary>
    /// An IDX_Last_System of -1 means no system has been chosen yet, so Neu is selected. The item
    /// count is read before the combo is refilled below, so it reflects the combo's previous
    /// contents; a single item there would be the leading empty entry. The CheckedChanged handler
    /// is called directly at the end, so the controls are set even when no radio button changed.
    /// </summary>
    private void Init_Page_Betriebssystem_Start()
    {
      this._form.RadioButton_BetriebssystemAuswahl.Enabled = true;
      if (ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System == -1)
      {
        this._form.RadioButton_BetriebssystemNeu.Checked = true;
        if (this._form.ComboBox_Betriebssystem_Auswahl.Items.Count == 1)
          this._form.RadioButton_BetriebssystemAuswahl.Enabled = false;

      }
      else
      {
        this._form.RadioButton_BetriebssystemAuswahl.Checked = true;
      }
      this._form.TextBox_Betriebssystem_SetupQuelle.TextDisable = string.Empty;
      this._form.TextBox_Betriebssystem_SetupQuelle.TextEnable = ti.varEinstellung.LastWindowsSetupQuelle;

      this.Init_Page_Betriebssystem_ComboBox_Name();
      this.Init_Page_Betriebssystem_ComboBox_ImageOrdner();
      this.RadioButton_Betriebssystem_CheckedChanged();
    }

    /// <summary>
    /// In Auswahl mode only the selection combo is active; the image-folder combo and the copy
    /// checkbox are disabled, and the source controls are turned off with copying unchecked. In Neu
    /// mode the source controls keep whatever CheckBox_DateienKopieren_CheckedChanged set.
    /// </summary>
    public void Init_Page_Betriebssystem_Enable()
    {
      var enable = this._form.RadioButton_BetriebssystemAuswahl.Checked;

      this._form.Label_Betriebssystem_Auswahl.Enabled = enable;
      this._form.ComboBox_Betriebssystem_Auswahl.Enabled = enable;

      this._form.Label_Betriebssystem_Imageordner.Enabled = !enable;
      this._form.ComboBox_Betriebssystem_ImageOrdner.Enabled = !enable;

      this._form.CheckBox_DateienKopieren.Enabled = !enable;
      if (enable)
      {
        this._form.Label_Betriebssystem_Quelle.Enabled = false;
        this._form.TextBox_Betriebssystem_SetupQuelle.Enabled = false;
        this._form.CheckBox_DateienKopieren.Checked = false;
      }
    }


    /// <summary>
    /// Resets the combo of the inactive mode to index 0, which is the empty entry both fill methods
    /// insert first. Auswahl mode blanks the image-folder combo; Neu mode blanks the selection
    /// combo.
    /// </summary>
    public void Init_Page_Betriebssystem_Main()
    {
      this.Info_Write(ti.torvetoEinrichterCheck.check_Betriebssystem.Message, true);
      if (this._form.RadioButton_BetriebssystemAuswahl.Checked)
      {
        if (this._form.ComboBox_Betriebssystem_ImageOrdner.Items.Count == 0)
          return;
        this._form.ComboBox_Betriebssystem_ImageOrdner.SelectedIndex = 0;
      }
      else
      {
        if (this._form.ComboBox_Betriebssystem_Auswahl.Items.Count == 0)
          return;
        this._form.ComboBox_Betriebssystem_Auswahl.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Rebuilds the selection list as an empty entry followed by each setting name, and selects the
    /// entry whose IDX equals IDX_Last_System, or index 0 otherwise. Example: with last IDX 7 and
    /// settings A (3) and B (7), the items are "", A, B and index 2 is selected. The method returns
    /// false, leaving the combo empty, when there are no settings or an exception occurs.
    /// </summary>
    public Boolean Init_Page_Betriebssystem_ComboBox_Name()
    {
      try
      {
        var str = this._form.ComboBox_Betriebssystem_Auswahl.Text;
        this._form.ComboBox_Betriebssystem_Auswahl.Items.Clear();

        var list = ti.torveto_DB_Einstellungen.ListEinstellungen;
        if (list.Count == 0)
        {
          return false;
        }

        var idx = ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System;
        var idxPos = 0;

        this._form.ComboBox_Betriebssystem_Auswahl.Items.Add(string.Empty);
        foreach (var i in list)
        {
          TypDKI.ListTorvetoEinstellungen lde = i;
          var idxNew = this._form.ComboBox_Betriebssystem_Auswahl.Items.Add(lde.Einstellungen.Name);
          if (idx == lde.Einstellungen.IDX)
            idxPos = idxNew;
        }

        this._form.ComboBox_Betriebssystem_Auswahl.SelectedIndex = idxPos;

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// The empty entry is added before the count check, so the combo holds at least that entry even
    /// when false is returned.
    /// </summary>
    public Boolean Init_Page_Betriebssystem_ComboBox_ImageOrdner()
    {
      try
      {
        this._form.ComboBox_Betriebssystem_ImageOrdner.Items.Clear();
        this._form.ComboBox_Betriebssystem_ImageOrdner.Items.Add(string.Empty);

        var list = ti.torveto_DB_Einstellungen.ListImageOrdner;
        if (list.Count == 0)
        {
          return false;
        }
        foreach (var i in list)
        {
          this._form.ComboBox_Betriebssystem_ImageOrdner.Items.Add(i.Ordner);
        }

        this._form.ComboBox_Betriebssystem_ImageOrdner.SelectedIndex = 0;

        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// Check_Main receives the Windows-server flag so its checks match the chosen setup. The grid
    /// is rebuilt from the new results and then the current page's row is highlighted.
    /// </summary>
    public void Status_Update()
    {
      ti.torvetoEinrichterCheck.Check_Main(this._form.CheckBox_winServer.Checked);

      this.Status_Set();
      this.Status_SetEnable();
    }

    /// <summary>
    /// Adds one grid row per check. The status byte picks a check, cross or question-mark image,
    /// and any unlisted value also gets the question mark. The row Tag stores the check's wizard
    /// page name for Status_SetEnable.
    /// </summary>
    private void Status_Set()
    {
      this._form.DataGridView_Einrichter.Rows.Clear();
      foreach (var ec in ti.torvetoEinrichterCheck.ListEinrichterCheck)
      {
        System.Drawing.Image image = null;
        switch (ec.Status)
        {
          case (byte)Geräte.Status.OK:
            image = IST_Library.Resources.Resources_Image.Check_18px;
            break;
          case (byte)Geräte.Status.FEHLER:
            image = IST_Library.Resources.Resources_Image.Close_18px;
            break;
          case (byte)Geräte.Status.UNBEKANNT:
            image = IST_Library.Resources.Resources_Image.Question_18px;
            break;
          default:
            image = IST_Library.Resources.Resources_Image.Question_18px;
            break;
        }
        var idx = this._form.DataGridView_Einrichter.Rows.Add(ec.Text, image);
        this._form.DataGridView_Einrichter.Rows[idx].Tag = ec.NameWizardPage;
      }
    }

    /// <summary>
    /// Deselects every row, then selects the rows whose Tag matches the current page name.
    /// </summary>
    public void Status_SetEnable()
    {

      var s = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;
      foreach (DataGridViewRow dgvr in this._form.DataGridView_Einrichter.Rows)
      {
        dgvr.Selected = false;
        if (dgvr.Tag == s)
          dgvr.Selected = true;
      }
    }

    /// <summary>
    /// Order matters: page init may rewrite the info box and controls before the buttons are
    /// computed. Weiter is set before Zurück because Zurück copies Weiter's Enabled state.
    /// </summary>
    public void Set_ButtonMain()
    {
      this.Status_SetEnable();
      this.Init_Page_Main();
      this.Set_Button_Weiter();
      this.Set_Button_Zurück();
    }

    /// <summary>
    /// Zurück is off on the first page. Elsewhere it mirrors Weiter, so it is also blocked while an
    /// operation keeps Weiter disabled.
    /// </summary>
    private void Set_Button_Zurück()
    {
      var name = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;
      if (name == RESOURCE.Resource_WizardMain.Page00_Name_SetFreigabe)
        this._form.Button_Einrichter_Zurück.Enabled = false;
      else
        this._form.Button_Einrichter_Zurück.Enabled = this._form.Button_Einrichter_Weiter.Enabled;
    }

    /// <summary>
    /// Starts from a visible Weiter caption, and each page block may override it. Enabled is not
    /// reset here, so a block that only changes the caption keeps the previous Enabled state. For
    /// example, page 03 with missing files shows Kopieren but keeps the previous Enabled state.
    /// </summary>
    private void Set_Button_Weiter(String text = null)
    {
      var name = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;

      this._form.Button_Einrichter_Weiter.Visible = true;
      this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter;
      if (name == RESOURCE.Resource_WizardMain.Page00_Name_SetFreigabe)
      {
        // Without a Windows server, a failed path or access check changes the caption to Prüfen.
        // With the server option checked, the caption stays Weiter.
        if (!this._form.CheckBox_winServer.Checked)
        {
          if ((ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus != (byte)Geräte.Status.OK)
              || (ti.torvetoEinrichterCheck.check_Freigabe_Zugriff.CheckStatus != (byte)Geräte.Status.OK))
          {
            this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Prüfen;
            this._form.Button_Einrichter_Weiter.Enabled = true;
          }
        }
      }

      // If any of the path, access, TFTP or DHCP checks is not OK, the caption becomes Einrichten
      // so the next click runs the server setup.
      if (name == RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten)
      {
        if ((ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus != (byte)Geräte.Status.OK)
              || (ti.torvetoEinrichterCheck.check_Freigabe_Zugriff.CheckStatus != (byte)Geräte.Status.OK)
              || (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_TFTP != (byte)Geräte.Status.OK)
              || (ti.torvetoEinrichterCheck.check_WinServer.CheckStatus_DHCP != (byte)Geräte.Status.OK)
            )
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Einrichten;
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
      }

      // A pending download shows the Download caption and keeps the current Enabled state. Missing
      // or outdated files show Prüfen; otherwise the caption stays Weiter and is enabled.
      if (name == RESOURCE.Resource_WizardMain.Page02_Name_DateiLokal)
      {
        if (ti.torvetoEinrichterCheck.CheckDownload)
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Download;
        }
        else if (ti.torvetoEinrichterCheck.check_Programmverzeichnis_DateiExist.CheckStatus != (byte)Geräte.Status.OK
              || ti.torvetoEinrichterCheck.check_Programmverzeichnis_AllFilesVersion.CheckStatus != (byte)Geräte.Status.OK
              )
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Prüfen;
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
        else
          this._form.Button_Einrichter_Weiter.Enabled = true;

      }

      if (name == RESOURCE.Resource_WizardMain.Page03_Name_DateiFreigabe)
      {
        if (ti.torvetoEinrichterCheck.check_Freigabe_AllFilesExist.CheckStatus != (byte)Geräte.Status.OK)
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Kopieren;
        }
        else
        {
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
      }

      // Both branches enable the button; only the caption differs, with Set meaning the WIM
      // settings still need writing.
      if (name == RESOURCE.Resource_WizardMain.Page04_Name_PEImageFix)
      {
        if (ti.torvetoEinrichterCheck.check_Freigabe_PEimage_FixShare.CheckStatus != (byte)Geräte.Status.OK)
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Set;
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
        else
        {
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
      }

      if (name == RESOURCE.Resource_WizardMain.Page05_Name_Betriebssystem)
      {
        this.Set_Button_Weiter_Page05();
      }

    }

    /// <summary>
    /// In Auswahl mode a blank choice gives a disabled Speichern. A name that differs from
    /// LastEinstellung, or a non-zero image-folder status, gives Speichern. Otherwise the caption
    /// is Beenden, which closes the form. In Neu mode the button stays disabled until an image
    /// folder is entered. Without copying, Weiter opens the setting wizard; with copying the
    /// caption is Kopieren, enabled once a source is given and no copy is running.
    /// </summary>
    private void Set_Button_Weiter_Page05()
    {
      if (this._form.RadioButton_BetriebssystemAuswahl.Checked)
      {
        this._form.CheckBox_DateienKopieren.Enabled = false;
        this._form.Button_Einrichter_Weiter.Enabled = true;
        if (String.IsNullOrEmpty(this._form.ComboBox_Betriebssystem_Auswahl.Text))
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern;
          this._form.Button_Einrichter_Weiter.Enabled = false;
        }
        else if (ti.torveto_DB_Einstellungen.LastEinstellung.Einstellungen.Name != this._form.ComboBox_Betriebssystem_Auswahl.Text)
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern;
        }
        else if (ti.torvetoEinrichterCheck.check_Betriebssystem.CheckStatus_Imageordner != 0)
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern;
        }
        else
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Beenden;
      }
      else
      {
        this._form.Button_Einrichter_Weiter.Enabled = false;
        this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter;
        if (String.IsNullOrEmpty(this._form.ComboBox_Betriebssystem_ImageOrdner.Text.Trim()))
          return;
        if (!this._form.CheckBox_DateienKopieren.Checked)
        {
          this._form.Button_Einrichter_Weiter.Enabled = true;
        }
        else
        {
          this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Kopieren;
          if (!String.IsNullOrEmpty(this._form.TextBox_Betriebssystem_SetupQuelle.Text.Trim()))
          {
            if (this._copyStart)
              return;
            this._form.Button_Einrichter_Weiter.Enabled = true;
            if (this._copyEnd)
            {
              this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter;
            }
          }
        }
      }
    }

    /// <summary>
    /// Steps back, and steps back again if it lands on the Windows-server page while that option is
    /// unchecked, so the page is skipped in both directions.
    /// </summary>
    private void Zurück_Main()
    {
      this._betriebssystemFirstMessage = true;
      
      this._form.AdvancedWizard_Einrichter.ClickBack();
      if (this._form.AdvancedWizard_Einrichter.CurrentPage.Name == RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten)
      {
        if (!this._form.CheckBox_winServer.Checked)
          this._form.AdvancedWizard_Einrichter.ClickBack();
      }
      this.Set_ButtonMain();
    }

    /// <summary>
    /// On the last page every click runs Speichern_Main. On other pages only the Weiter caption
    /// moves forward, skipping the server page when its option is off. Any other caption runs the
    /// page action. This relies on the caption resource strings being distinct.
    /// </summary>
    private void Weiter_Main()
    {
      var name = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;

      if (name == RESOURCE.Resource_WizardMain.Page05_Name_Betriebssystem)
      {
        if (_newBetiebssystem)
          _betriebssystemFirstMessage = false;
        this.Speichern_Main();
      }
      else if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter)
      {
        this._form.AdvancedWizard_Einrichter.ClickNext();
        if (this._form.AdvancedWizard_Einrichter.CurrentPage.Name == RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten)
        {
          if (!this._form.CheckBox_winServer.Checked)
            this._form.AdvancedWizard_Einrichter.ClickNext();
        }
      }
      else
        this.Speichern_Main();
    }  

    private void Weiter_Set_Weiter()
    {
      this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter;
    }
    /// <summary>
    /// Used when a page action is needed again; the button is enabled together with the caption
    /// change.
    /// </summary>
    public void Weiter_Set_Speichern()
    {
      this._form.Button_Einrichter_Weiter.Enabled = true;
      this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern;
    }
    public void Weiter_Set_Kopieren()
    {
      this._form.Button_Einrichter_Weiter.Enabled = true;
      this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Kopieren;
    }


    /// <summary>
    /// Runs the action for the current page with a wait cursor. On page 02 the Prüfen caption only
    /// re-runs the checks, and any other caption starts the download. On page 03, Weiter is
    /// disabled before copying and is enabled again by Set_ButtonMain in the copy callback.
    /// </summary>
    private void Speichern_Main()
    {
      this._form.Cursor = Cursors.WaitCursor;
      // wir müssen den Stand überprüfen
      var name = this._form.AdvancedWizard_Einrichter.CurrentPage.Name;

      if (name == RESOURCE.Resource_WizardMain.Page00_Name_SetFreigabe)
      {
        this.Speichern_SetFreigabe_Main();
      }
      else if (name == RESOURCE.Resource_WizardMain.Page01_Name_WinServerEinrichten)
      {
        this.Speichern_WinServer_Main();
      }
      else if (name == RESOURCE.Resource_WizardMain.Page02_Name_DateiLokal)
      {
        if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Prüfen)
          this.Status_Update();
        else
          this.Speichern_Download_Main();
      }
      else if (name == RESOURCE.Resource_WizardMain.Page03_Name_DateiFreigabe)
      {
        this._form.Button_Einrichter_Weiter.Enabled = false;
        this.Speichern_CopyShare();
      }
      else if (name == RESOURCE.Resource_WizardMain.Page04_Name_PEImageFix)
      {
        this.Speichern_PEImageFix();
      }
      else if (name == RESOURCE.Resource_WizardMain.Page05_Name_Betriebssystem)
      {
        this.Speichern_Betriebssystem_Main();
      }
      this._form.Cursor = Cursors.Default;
    }

    #region Page Speichern - Page00

    /// <summary>
    /// Builds a new global row with IDX 0 from the share text boxes and writes it. On failure it
    /// shows the message and stops. On success it reloads the image folders and the checks, then
    /// re-initialises pages 00, 01, 04 and 05 so they show the new share values.
    /// </summary>
    private void Speichern_SetFreigabe_Main()
    {

      tiDB.TabelleTorvetoGlobal ds;
      ds = new tiDB.TabelleTorvetoGlobal();
      ds.IDX = 0;
      ds.Freigabe_Name = this._form.TextBox_TORVETO_Verzeichnis.Text;
      this.Speichern_SetFreigabe_Benutzer(ref ds);
      ds.Freigabe_Kennwort = this._form.TextBox_TORVETO_Kennwort.Text;

      String message = null;
      if (!this.Speichern_DB(ds, ref message))
      {
        MessageBox.Show(message);
        return;
      }

      ti.torveto_DB_Einstellungen.Init_ImageOrdner_Main();
      this.Status_Update();
      this.Init_Page_Freigabe();
      this.Init_Page_WinServer_Main();
      this.Init_Page_FixImage();
      this.Init_Page_Betriebssystem_Start();
    }
    /// <summary>
    /// Domain and user are taken from the text boxes as typed, without splitting or joining them.
    /// </summary>
    private void Speichern_SetFreigabe_Benutzer(ref tiDB.TabelleTorvetoGlobal ds)
    {
      ds.Freigabe_Domäne = this._form.TextBox_TORVETO_Domaene.Text;
      ds.Freigabe_Benutzer = this._form.TextBox_TORVETO_Benutzername.Text;
    }

    /// <summary>
    /// The share root is the parent of the entered local folder; for example, "D:\Shares\X" gives
    /// "D:\Shares". Share_Name is not changed, so Init_Page_WinServer_Main later joins the root
    /// with the existing name. The settings are saved before the server steps run. The checked
    /// steps then run in the order user, share, TFTP, DHCP.
    /// </summary>
    private void Speichern_WinServer_Main()
    {
      var path = this._form.Textbox_winServer_LokalerOrdner.Text.Trim();
      var root = System.IO.Path.GetDirectoryName(path);

      ti.varWinServer.Share_Root = root;
      ti.varWinServer.DHCP_IP = this._form.ComboBox_winServer_ServerIP.Text.Trim();
      ti.varWinServer.DHCP_IpBereich = this._form.TextBox_winServer_DhcpBereich.Text.Trim();
      ti.torvetoProgrammIni.Set_Settings();


      ti.torvetoEinrichterWinServer.Init(this._form);
      if (this._form.CheckBox_winServer_Benutzer.Checked)
        ti.torvetoEinrichterWinServer.User_Create();
      if (this._form.CheckBox_winServer_Freigabe.Checked)
        ti.torvetoEinrichterWinServer.Share_Main();
      if (this._form.CheckBox_winServer_TFTP.Checked)
        ti.torvetoEinrichterWinServer.TFTP_Main();
      if (this._form.CheckBox_winServer_DHCP.Checked)
        ti.torvetoEinrichterWinServer.DHCP_Main();

      this.Status_Update();
      this.Init_Page_WinServer_SetCheckBox();
      this.Set_ButtonMain();

    }

    /// <summary>
    /// With nothing to download the method returns and the button state is unchanged. Otherwise
    /// each target file on the share is deleted first. The downloader gets the status, done and
    /// progress callbacks, and Weiter stays disabled until Speichern_Download_Fertig runs.
    /// </summary>
    private void Speichern_Download_Main()
    {
      var list = ti.torvetoEinrichterCheck.ListDownload;
      if (list.Count == 0)
        return;
      this._form.Button_Einrichter_Weiter.Enabled = false;

      foreach (var l in list)
      {
        LanriRia.DKS_File.fileDelete(l.Freigabe);
      }
      this._torveTo_Download = new TORVETO_Download(Speichern_Download_Status, Speichern_Download_Fertig, Speichern_Download_ShowPogress);
      this._torveTo_Download.Main(list);
    }
    /// <summary>
    /// Replaces the status text with the current file name rather than appending it.
    /// </summary>
    public void Speichern_Download_Status(String dateiName)
    {
      this._form.RichTextBox_TORVETO_Download.Text = String.Format("Download: {0}", dateiName);
    }
    /// <summary>
    /// Both buttons are enabled after Set_ButtonMain, so they end up enabled whatever
    /// Set_Button_Zurück worked out.
    /// </summary>
    public void Speichern_Download_Fertig()
    {
      this.Status_Update();
      this.Set_ButtonMain();
      this._form.Button_Einrichter_Weiter.Enabled = true;
      this._form.Button_Einrichter_Zurück.Enabled = true;
    }

    /// <summary>
    /// Can be called from a non-UI thread; when InvokeRequired, it re-posts itself to the form's
    /// thread with the same arguments. Size and bytes both at -1 mark special signals: a percentage
    /// of -1 resets the bar, 100 fills it, and -2 shows the error text. Any other percentage is
    /// converted to a byte and capped at 100; for example, 57.6 becomes 58. A null percentage is
    /// ignored.
    /// </summary>
    public void Speichern_Download_ShowPogress(Nullable<Int64> inTotalFileSize, Int64 inTotalBytesDownloaded, Nullable<Double> inProgressPercentage, String inErrorMsg)
    {
      if (this != null && !this._form.IsDisposed)
      {
        if (this._form.InvokeRequired)
        {
          this._form.BeginInvoke(new Speichern_Download_ShowPogressDelegate(this.Speichern_Download_ShowPogress), inTotalFileSize, inTotalBytesDownloaded, inProgressPercentage, inErrorMsg);
        }
        else
        {
          if (inProgressPercentage != null)
          {
            if ((inTotalFileSize == -1) && (inTotalBytesDownloaded == -1) && (inProgressPercentage == -1))
            {
              this._form.ProgressBarStatus_TORVETO_Download.Value = 0;
            }
            else if ((inTotalFileSize == -1) && (inTotalBytesDownloaded == -1) && (inProgressPercentage == 100))
            {
              this._form.ProgressBarStatus_TORVETO_Download.Value = 100;
            }
            else if ((inTotalFileSize == -1) && (inTotalBytesDownloaded == -1) && (inProgressPercentage == -2))
            {
              MessageBox.Show(inErrorMsg);
            }
            else
            {
              this._form.ProgressBarStatus_TORVETO_Download.Value = Math.Min(Convert.ToByte(inProgressPercentage.Value), (Byte)100);
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies the SERVER\PXE folder under the application's DKI directory to the share root. No
    /// buttons are passed, and the output goes to the copy text box and progress bar, which
    /// Delegate_Kopieren may have replaced.
    /// </summary>
    private void Speichern_CopyShare()
    {
      var kop = new TORVETO_Kopieren(Speichern_CopyShare_Fertig, this);
      var quelle = System.IO.Path.Combine(LanriRia.DKS_File.application_getVerzeichnisDKI(), @"SERVER\PXE");
      var ziel = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
      kop.Init(null, null, this._form.RichTextBox_TORVETO_Kopieren, this._form.ProgressBarStatus_TORVETO_Kopieren, quelle, ziel);
      kop.Kopieren_Main();
    }

    /// <summary>
    /// Stores a fresh LastEinstellung holding only the current image-folder text, then refreshes
    /// the checks and the page.
    /// </summary>
    public void Speichern_CopyShare_Fertig()
    {
      this.Speichern_Betriebssystem_New_SetImageordner();
      this.Status_Update();
      this.Set_ButtonMain();

    }

    /// <summary>
    /// Builds the command bytes once from the global row and writes them to the x86 image, then the
    /// x64 image. The first failure returns false without refreshing the page, and the message is
    /// not shown.
    /// </summary>
    private Boolean Speichern_PEImageFix()
    {
      var wim = new TorvetoWIM();

      String message = null;

      tiDB.TabelleTorvetoGlobal ds = ti.torveto_DB_Global.DsTorveToGlobal;
      byte[] nArray = null;

      if (!wim.Write_Settings_MakeCMD(ds, ref nArray, ref message))
        return false;

      if (!wim.Write_Settings(ti.wimIni.VarImagePE_Share_x86, nArray, ref message))
        return false;

      if (!wim.Write_Settings(ti.wimIni.VarImagePE_Share_x64, nArray, ref message))
        return false;

      this.Status_Update();
      this.Init_Page_FixImage();
      return true;
    }

    #endregion

    #region Speichern - Page05

    /// <summary>
    /// In Auswahl mode, Speichern stores the chosen setting and records its IDX as the last system,
    /// while Beenden closes the form. In Neu mode, Weiter opens the setting wizard and Kopieren
    /// starts the setup-file copy. With neither radio button checked, Prüfen only re-runs the
    /// checks.
    /// </summary>
    private void Speichern_Betriebssystem_Main()
    {
      if (this._form.RadioButton_BetriebssystemAuswahl.Checked)
      {
        if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern)
        {
          var idx = Speichern_Betriebssystem_Auswahl();
          ti.torveto_DB_Global.Set_IdxLastSystem(idx);
          Status_Update();
        }
        else if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Beenden)
        {
          this._form.Close();
        }
      }
      else
      {
        if (this._form.RadioButton_BetriebssystemNeu.Checked)
        {
          if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Weiter)
            Speichern_Betriebssystem_New_WizardBetriebssystem();

          if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Kopieren)
            Speichern_Betriebssystem_New();
        }
        else
        {
          if (this._form.Button_Einrichter_Weiter.Text == RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Prüfen)
          {
            this.Status_Update();
          }
        }
      }
    }


    /// <summary>
    /// When the entry found for the selected name has an empty name, its IDX is set to -1. Storing
    /// -1 makes Init_Page_Betriebssystem_Start select Neu next time.
    /// </summary>
    private int Speichern_Betriebssystem_Auswahl()
    {
      var lde = ti.torveto_DB_Einstellungen.GetDs_List(this._form.ComboBox_Betriebssystem_Auswahl.Text);
      if (String.IsNullOrEmpty(lde.Einstellungen.Name))
        lde.Einstellungen.IDX = -1;

      ti.torveto_DB_Einstellungen.LastEinstellung = lde;
      return lde.Einstellungen.IDX;
    }

    /// <summary>
    /// Runs every validation before returning, so all problems are written to the info box
    /// together. The target is the share, then images\isos, then the folder; for example, share
    /// "\\srv\t" and folder "W1" give "\\srv\t\images\isos\W1". A missing target is created and
    /// checked again. The copy receives the Weiter and Abbrechen buttons along with its own output
    /// controls.
    /// </summary>
    private void Speichern_Betriebssystem_New()
    {
      var c = true;
      this._form.Button_Einrichter_Weiter.Enabled = false;
      Info_Write("Setupdateien kopieren\n", true);
      var imageOrdner = this._form.ComboBox_Betriebssystem_ImageOrdner.Text.Trim();
      if (String.IsNullOrEmpty(imageOrdner))
      {
        c = false;
        Info_Write("Der Eintrag für den Imageordner darf nicht leer sein,\n");
      }

      var quelle = this._form.TextBox_Betriebssystem_SetupQuelle.Text;
      if (String.IsNullOrEmpty(quelle))
      {
        c = false;
        Info_Write("Der Eintrag für das Quellverzeichnis darf nicht leer sein.\n");
      }
      else
      {
        if (!LanriRia.DKS_File.verzeichnisExists(quelle))
        {
          c = false;
          Info_Write("Das Quellverzeichnis existiert nicht.\n");
        }
      }
      if (!c)
        return;

      var ziel = System.IO.Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, @"images\isos", imageOrdner);
      if (!LanriRia.DKS_File.verzeichnisExists(ziel))
      {
        LanriRia.DKS_File.verzeichnisAnlegen(ziel);
        if (!LanriRia.DKS_File.verzeichnisExists(ziel))
        {
          Info_Write("Beim Anlagen des Imageordners ist ein Problem aufgetreten\n");
          return;
        }
      }

      ti.varEinstellung.LastWindowsSetupQuelle = quelle;
      ti.torvetoProgrammIni.Set_Settings();


      var copy = new TORVETO_Kopieren(Speichern_Betriebssystem_New_Copy_Fertig, this);

      copy.Init(this._form.Button_Einrichter_Weiter, this._form.Button_Einrichter_Abbrechen, this._form.RichTextBox_Betriebssystem, this._form.ProgressBarStatus_Betriebssystem, quelle, ziel);
      copy.Kopieren_Main();
      ti.torveto_DB_Einstellungen.Init_ImageOrdner_Main();

      this._copyStart = true;
      this._copyEnd = false;
      this._newBetiebssystem_NextWizard = true;
    }

    /// <summary>
    /// With _copyEnd set, Set_Button_Weiter_Page05 turns the caption back to Weiter, so the next
    /// click opens the setting wizard for the copied image folder.
    /// </summary>
    public void Speichern_Betriebssystem_New_Copy_Fertig()
    {
      this._copyStart = false;
      this._copyEnd = true;
      this.Status_Update();
      this.Set_ButtonMain();
      this._form.Button_Einrichter_Weiter.Enabled = true;
      this._form.Button_Einrichter_Zurück.Enabled = true;
    }

    /// <summary>
    /// Only the image folder is filled in; all other fields keep the defaults of a new
    /// ListTorvetoEinstellungen.
    /// </summary>
    public void Speichern_Betriebssystem_New_SetImageordner()
    {
      TypDKI.ListTorvetoEinstellungen lde;
      lde = new TypDKI.ListTorvetoEinstellungen();
      lde.Einstellungen.ImageOrdner = this._form.ComboBox_Betriebssystem_ImageOrdner.Text;
      ti.torveto_DB_Einstellungen.LastEinstellung = lde;
    }

    /// <summary>
    /// Reloads image info and settings, then builds a default record for the chosen image folder,
    /// including its folder and image info lists and the check results. The record is edited in a
    /// modal Form_TORVETO_WizardBetriebssystem, and any result other than OK discards it. On OK,
    /// the edited record becomes the last system and LastEinstellung, and page 05 is
    /// re-initialised. With an IDX other than -1, that re-initialisation switches the page to
    /// Auswahl.
    /// </summary>
    private void Speichern_Betriebssystem_New_WizardBetriebssystem()
    {
      ti.torveto_DB_Einstellungen.Init_WinImageInfo();
      ti.torveto_DB_Einstellungen.Init_Main();

      var ds = ti.torveto_DB_Einstellungen.SetDS_Default();

      ds.Einstellungen.ImageOrdner = this._form.ComboBox_Betriebssystem_ImageOrdner.Text;
      ti.torveto_DB_Einstellungen.ListWinImageOrdner_Get_Name(ds.Einstellungen.ImageOrdner, ref ds.WinImageOrdner);
      ti.torveto_DB_Einstellungen.ListWinImageInfo_Get_NameImageOrdner(ds.Einstellungen.ImageOrdner, ref ds.WinImageInfo);
      ti.torveto_DB_Einstellungen.ListWinImageInfo_Get_Check(ref ds);


      var newWizard = new Form_TORVETO_WizardBetriebssystem(RESOURCE.Resource_Main.Action26_Einstellung_neu);
      newWizard.DsTorvetoEinstellungen = ds;
      newWizard.Code.Init_Main();
      newWizard.ShowDialog();
      if (newWizard.DialogResult != DialogResult.OK)
      {
        newWizard = null;
        return;
      }
      ds = newWizard.DsTorvetoEinstellungen;
      newWizard = null;


      ti.torveto_DB_Global.Set_IdxLastSystem(ds.Einstellungen.IDX);
      ti.torveto_DB_Einstellungen.LastEinstellung = ds;

      this.Init_Page_Betriebssystem_Start();
    }



    #endregion

    private Boolean Speichern_DB(tiDB.TabelleTorvetoGlobal ds, ref String message)
    {
      // The message argument is only assigned on failure; on success it keeps its incoming value.
      var msg = RESOURCE.Resource_Main.Hinweis36_Beim_schreiben_in_die_Datenbank_ist_ein_Fehler_aufgetreten;

      ti.dbMain.Open();
      var ds_old = ds;
      // If the row with this IDX can be read it is updated, otherwise it is inserted. The
      // connection is closed on every return path. After success, torveto_DB_Global.Init reloads the
      // cached DsTorveToGlobal so that the pages read the new values.
      if (SQL_Library.Tabelle_TORVETO_Global.Select_Idx(ti.dbMain.Command, ref ds_old))
      {
        if (!SQL_Library.Tabelle_TORVETO_Global.Update(ti.dbMain.Command, ds))
        {
          message = msg;
          ti.dbMain.Close();
          return false;
        }
      }
      else
      {
        if (!SQL_Library.Tabelle_TORVETO_Global.Insert(ti.dbMain.Command, ds))
        {
          message = msg;
          ti.dbMain.Close();
          return false;
        }
      }


      ti.dbMain.Close();
      ti.torveto_DB_Global.Init();
      return true;
    }

    public void Button_Einrichter_Zurück_Click()
    {
      this.Zurück_Main();
    }

    /// <summary>
    /// The refresh after Weiter_Main updates the grid highlight, the page and both buttons for the
    /// page that is now shown.
    /// </summary>
    public void Button_Einrichter_Weiter_Click()
    {
      this.Weiter_Main();
      this.Set_ButtonMain();
    }

    /// <summary>
    /// Cancels a started download before closing the form.
    /// </summary>
    public void Button_Einrichter_Abbrechen_Click()
    {


      if (_torveTo_Download != null)
        this._torveTo_Download.Cancel();
      this._form.Close();
    }

    /// <summary>
    /// The folder dialog starts at the stored share if it exists, otherwise at the typed path,
    /// otherwise at C:\. An empty result keeps the text box unchanged. The choice is only saved
    /// when the page 00 action runs.
    /// </summary>
    public void Button_Einrichter_TorvetoVerzeichnis_Click()
    {
      var folder = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
      if (!LanriRia.DKS_File.verzeichnisExists(folder))
      {
        folder = this._form.TextBox_TORVETO_Verzeichnis.Text;
        if (folder == string.Empty)
          folder = @"C:\";
      }
      folder = LanriRia.DKS_File.getVerzeichnis(RESOURCE.Resource_Main.String31_TORVETO_Verzeichnis, folder);
      if (folder == String.Empty)
        return;

      this._form.TextBox_TORVETO_Verzeichnis.Text = folder;
    }

    /// <summary>
    /// The dialog always opens at C:\; an empty result keeps the current source.
    /// </summary>
    public void Button_Betriebssystem_QuellVerzeichnis_Click()
    {
      var folder = @"C:\";
      folder = LanriRia.DKS_File.getVerzeichnis(RESOURCE.Resource_Main.String32_Setup_Quellverzeichnis, folder);
      if (folder == String.Empty)
        return;

      this._form.TextBox_Betriebssystem_SetupQuelle.Text = folder;
    }

    /// <summary>
    /// Saves the option to the settings file and re-runs the checks with it, because Check_Main
    /// takes this flag. Set_Button_Weiter then updates the page 00 caption. The same checkbox
    /// decides whether Weiter and Zurück skip the server page.
    /// </summary>
    public void CheckBox_FreigabeComputer_CheckedChanged()
    {
      ti.varEinstellung.WinServer_Enable = this._form.CheckBox_winServer.Checked;
      ti.torvetoProgrammIni.Set_Settings();
      this.Status_Update();
      this.Set_Button_Weiter();
    }

    public void CheckBox_winServer_Benutzer_CheckedChanged()
    {
      this.Init_Page_WinServer_UserEnable();
      this.Init_Page_WinServer_ShareEnable();
    }
    public void CheckBox_winServer_Freigabe_CheckedChanged()
    {
      this.Init_Page_WinServer_ShareEnable();
    }
    /// <summary>
    /// A checked box shows the password as plain text.
    /// </summary>
    public void CheckBox_winServer_Kennwort_CheckedChanged()
    {
      this._form.Textbox_winServer_Kennwort.UseSystemPasswordChar = !this._form.CheckBox_winServer_Kennwort.Checked;
    }
    public void CheckBox_winServer_TFTP_CheckedChanged()
    {
      this.Init_Page_WinServer_ShareEnable();
    }
    public void CheckBox_winServer_DHCP_CheckedChanged()
    {
      this.Init_Page_WinServer_DhcpEnable();
    }
    public void ComboBox_ServerIP_SelectedIndexChanged()
    {
      var ip = this._form.ComboBox_winServer_ServerIP.Text;
      if (ip.Trim() == string.Empty)
        return;
      var ips = ip.Split(new char[] { '.' });
      if (ips.Count() < 4)
        return;
      this._form.TextBox_winServer_DhcpBereich.Text = String.Format("{0}.{1}.{2}.0", ips[0], ips[1], ips[2]);
    }

    /// <summary>
    /// The Speichern caption set here is then recomputed by Set_Button_Weiter, which on page 05 can
    /// turn it into Beenden or disable it.
    /// </summary>
    public void ComboBox_Betriebssystem_Auswahl_SelectedIndexChanged()
    {
      this._form.Button_Einrichter_Weiter.Text = RESOURCE.Resource_WizardMain.String02_ButtonWeiter_Speichern;
      this._form.Button_Einrichter_Weiter.Enabled = true;
      var idx = this._form.ComboBox_Betriebssystem_Auswahl.SelectedIndex;
      this.Set_Button_Weiter();
    }

    /// <summary>
    /// Records the mode and, for Neu, replaces the info text. It then enables the mode's controls,
    /// recomputes Weiter and blanks the inactive combo.
    /// </summary>
    public void RadioButton_Betriebssystem_CheckedChanged()
    {

      if (this._form.RadioButton_BetriebssystemNeu.Checked)
      {
        _newBetiebssystem = true;
        Info_Write("Neues Betriebssystem", true);
      }
      else
      {
        _newBetiebssystem = false;
      }

      this.Init_Page_Betriebssystem_Enable();
      this.Set_Button_Weiter();
      this.Init_Page_Betriebssystem_Main();
    }

    public void ComboBox_Betriebssystem_ImageOrdner_SelectedIndexChanged()
    {
      this.Set_Button_Weiter();
    }
    public void ComboBox_Betriebssystem_ImageOrdner_TextChanged()
    {
      this.Set_Button_Weiter();
    }

    /// <summary>
    /// The source label and box are active only while copying is checked, and the Weiter state is
    /// recomputed because Kopieren needs a source.
    /// </summary>
    public void CheckBox_DateienKopieren_CheckedChanged()
    {
      var enable = this._form.CheckBox_DateienKopieren.Checked;
      this._form.Label_Betriebssystem_Quelle.Enabled = enable;
      this._form.TextBox_Betriebssystem_SetupQuelle.Enabled = enable;
      this.Set_Button_Weiter();
    }

    /// <summary>
    /// Each edit recomputes Weiter, because the Kopieren caption is enabled only when the trimmed
    /// source text is not empty.
    /// </summary>
    public void TextBox_Betriebssystem_SetupQuelle_TextChanged()
    {
      this.Set_Button_Weiter();
    }

  }

}
