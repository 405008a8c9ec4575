/*
 * Shows stored operating-system entries in a read-only grid with New, Edit, Copy and Delete
 * buttons, a matching context menu and a close button. The constructor builds the controls, then
 * creates a Form_TORVETO_Betriebssystem_Code with the form itself and calls its Init. Each grid,
 * menu and record-button event is passed straight to that object, which reaches the controls
 * through the public properties below. Button and context-menu entries for the same action call
 * the same method, so both paths behave alike.
 */
using IST_Library;
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.Drawing;

namespace TORVETO
{
  /// <summary>
  /// Window that lists the stored operating-system entries; every grid, menu and button event is
  /// forwarded to a Form_TORVETO_Betriebssystem_Code instance, which holds the actual behaviour.
  /// </summary>
  public class Form_TORVETO_Betriebssystem : IST_Form_LowFix_WithBorder
  {
    /// <summary>
    /// Assigned in the constructor only after InitializeComponent, so every forwarding handler
    /// depends on it already being set when user events arrive.
    /// </summary>
    Form_TORVETO_Betriebssystem_Code _code;
    #region Properties
    /// <summary>
    /// Exposes the grid to the code object; a setter replaces only the field, not the control
    /// already placed in the layout panel.
    /// </summary>
    public IST_DataGridView DataGridView_Einstellungen { get => dataGridView_Betriebssystem; set => dataGridView_Betriebssystem = value; }
    public ContextMenuStrip ContextMenu_Datensatz { get => contextMenu_Datensatz; set => contextMenu_Datensatz = value; }
    public ToolStripMenuItem ContextMenu_Löschen { get => contextMenu_Löschen; set => contextMenu_Löschen = value; }
    public ToolStripMenuItem ContextMenu_Bearbeiten { get => contextMenu_Bearbeiten; set => contextMenu_Bearbeiten = value; }
    public ToolStripMenuItem ContextMenu_Kopieren { get => contextMenu_Kopieren; set => contextMenu_Kopieren = value; }
    public IST_Button1_Small Button_Ende { get => button_Ende; set => button_Ende = value; }
    public IST_Button2_Small Button_Löschen { get => button_Löschen; set => button_Löschen = value; }
    public IST_Button2_Small Button_Bearbeiten { get => button_Bearbeiten; set => button_Bearbeiten = value; }
    public IST_Button2_Small Button_Neu { get => button_Neu; set => button_Neu = value; }
    public IST_Button2_Small Button_Kopieren { get => button_Kopieren; set => button_Kopieren = value; }
    public AdvancedWizardControl.Wizard.AdvancedWizard AdvancedWizard_Einrichter { get => advancedWizard_Einrichter; set => advancedWizard_Einrichter = value; }
    #endregion
    #region Form
    /// <summary>
    /// InitializeComponent must run first because the title label and the code object use the
    /// created controls. StartPosition set here replaces the designer's CenterScreen, since this
    /// line runs afterwards.
    /// </summary>
    public Form_TORVETO_Betriebssystem() { InitializeComponent();

      IST_Label_Title.Text = RESOURCE.Resource_Main.String14_Betriebssystem_Auswählen;
      Text = RESOURCE.Resource_Main.String14_Betriebssystem_Auswählen;
      StartPosition = FormStartPosition.CenterParent;
      BorderView = 2;

      // The code object gets the finished form, so its Init can already use the grid, buttons and
      // menu.
      _code = new Form_TORVETO_Betriebssystem_Code(this); _code.Init();
      ti.Set_Icon(this);
    }
    /// <summary>
    /// Shows or hides the four record buttons together; the close button is not touched and stays
    /// visible.
    /// </summary>
    void Init_ButtonMain(bool visBetriebssytem, bool visProgramm)
    {
      Button_Neu.Visible = visBetriebssytem;
      Button_Bearbeiten.Visible = visBetriebssytem;
      Button_Kopieren.Visible = visBetriebssytem;
      Button_Löschen.Visible = visBetriebssytem;
    }
    #endregion

    #region Event -----------------------------------------------------------------
    #region TabControl
    private void TabControl_Main_SelectedIndexChanged(object sender, EventArgs e)
    { _code.TabControl_Main_SelectedIndexChanged(); }
    #endregion
    #region DataGridView
    /// <summary>
    /// Event args are forwarded so the code object can read the mouse button and the clicked row
    /// and column.
    /// </summary>
    private void DataGridView_Einstellungen_MouseClick(object sender, MouseEventArgs e) { _code.DataGridView_Einstellungen_MouseClick(e); }
    private void DataGridView_Einstellungen_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) { _code.DataGridView_Einstellungen_CellMouseClick(e); }
    private void DataGridView_Einstellungen_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { _code.DataGridView_Einstellungen_CellMouseDoubleClick(e); }
    #endregion

    #region ContextMenu ----------------------------------------
    /// <summary>
    /// Copy, Edit and Delete from the menu call the same code methods as the buttons further down.
    /// </summary>
    private void ContextMenu_Kopieren_Click(object sender, EventArgs e) { _code.Kopieren_Click(); }
    private void ContextMenu_Bearbeiten_Click(object sender, EventArgs e) { _code.Bearbeiten_Click(); }
    private void ContextMenu_Löschen_Click(object sender, EventArgs e) { _code.Löschen_Click(); }
    #endregion
    #region Button ----------------------------------------
    /// <summary>
    /// Closes the form itself without involving the code object.
    /// </summary>
    private void Button_Beende_Click(object sender, EventArgs e) { Close(); }
    private void Button_Neu_Click(object sender, EventArgs e) { _code.Neu_Click(); }
    private void Button_Bearbeiten_Click(object sender, EventArgs e) { _code.Bearbeiten_Click(); }
    private void Button_Kopieren_Click(object sender, EventArgs e) { _code.Kopieren_Click(); }
    private void Button_Löschen_Click(object sender, EventArgs e) { _code.Löschen_Click(); }
    #endregion
    #region Changed
    private void Button_Changed(object sender, EventArgs e) { _code.Button_Changed(); }
    #endregion
    #region Form
    private void Form_TORVETO_Einstellungen_Load(object sender, EventArgs e)
    {

    }
    #endregion
    #endregion

    #region Designer
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// components holds the context menu and image list created with it; the other controls are
    /// released through the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      { components.Dispose(); }
      base.Dispose(disposing);
    }   
    /// <summary>
    /// The grid is read-only, selects whole rows and allows neither multiple selection nor new
    /// rows, so at most one row is selected for the code object to act on. The record buttons sit
    /// left to right at x 8, 109, 210 and 311, while Beenden is anchored to the right edge.
    /// SetChildIndex near the end brings the main layout panel to the front.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_TORVETO_Betriebssystem));
      dataGridView_Betriebssystem = new IST_Library.IST_DataGridView();
      contextMenu_Datensatz = new System.Windows.Forms.ContextMenuStrip(this.components);
      contextMenu_Kopieren = new System.Windows.Forms.ToolStripMenuItem();
      contextMenu_Bearbeiten = new System.Windows.Forms.ToolStripMenuItem();
      contextMenu_Löschen = new System.Windows.Forms.ToolStripMenuItem();
      tableLayoutPanel_BetriebssystemMain = new System.Windows.Forms.TableLayoutPanel();
      panel_BetriebssystemBottom = new System.Windows.Forms.Panel();
      button_Ende = new IST_Library.IST_Button1_Small();
      button_Löschen = new IST_Library.IST_Button2_Small();
      button_Bearbeiten = new IST_Library.IST_Button2_Small();
      button_Kopieren = new IST_Library.IST_Button2_Small();
      button_Neu = new IST_Library.IST_Button2_Small();
      tableLayoutPanel_Einrichter02 = new System.Windows.Forms.TableLayoutPanel();
      tableLayoutPanel_Einrichter03 = new System.Windows.Forms.TableLayoutPanel();
      advancedWizard_Einrichter = new AdvancedWizardControl.Wizard.AdvancedWizard();
      panel_Einrichter_StatusData = new System.Windows.Forms.Panel();
      richTextBox_Info = new IST_Library.IST_RichTextBox();
      panel_Einrichter_Info = new System.Windows.Forms.Panel();
      panel7 = new System.Windows.Forms.Panel();
      label_Einrichter_Status = new IST_Library.IST_Label10_BlackWhite();
      panel12 = new System.Windows.Forms.Panel();
      panel15 = new System.Windows.Forms.Panel();
      imageList1 = new System.Windows.Forms.ImageList(components);
      fileSystemWatcher1 = new System.IO.FileSystemWatcher();
      panel_Title.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(dataGridView_Betriebssystem)).BeginInit();
      contextMenu_Datensatz.SuspendLayout();
      tableLayoutPanel_BetriebssystemMain.SuspendLayout();
      panel_BetriebssystemBottom.SuspendLayout();
      tableLayoutPanel_Einrichter02.SuspendLayout();
      tableLayoutPanel_Einrichter03.SuspendLayout();
      panel_Einrichter_StatusData.SuspendLayout();
      panel_Einrichter_Info.SuspendLayout();
      panel12.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(fileSystemWatcher1)).BeginInit();
      SuspendLayout();
      // 
      // button_Max
      // 
      button_Max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
      button_Max.FlatAppearance.BorderSize = 0;
      button_Max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
      button_Max.Location = new System.Drawing.Point(820, 0);
      button_Max.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
      // 
      // button_Min
      // 
      button_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
      button_Min.FlatAppearance.BorderSize = 0;
      button_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
      button_Min.Location = new System.Drawing.Point(780, 0);
      button_Min.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
      // 
      // panel_Title
      // 
      panel_Title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      panel_Title.Size = new System.Drawing.Size(900, 35);
      // 
      // dataGridView_Betriebssystem
      // 
      dataGridView_Betriebssystem.AllowUserToAddRows = false;
      dataGridView_Betriebssystem.BackgroundColor = System.Drawing.SystemColors.Window;
      dataGridView_Betriebssystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
      dataGridView_Betriebssystem.CellColor_Disable = System.Drawing.Color.FromArgb(241, 241, 239);
      dataGridView_Betriebssystem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridView_Betriebssystem.Dock = System.Windows.Forms.DockStyle.Fill;
      dataGridView_Betriebssystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridView_Betriebssystem.Location = new System.Drawing.Point(3, 3);
      dataGridView_Betriebssystem.MultiSelect = false;
      dataGridView_Betriebssystem.Name = "dataGridView_Betriebssystem";
      dataGridView_Betriebssystem.ReadOnly = true;
      dataGridView_Betriebssystem.RowHeadersVisible = false;
      dataGridView_Betriebssystem.RowHeadersWidth = 62;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
      dataGridView_Betriebssystem.RowsDefaultCellStyle = dataGridViewCellStyle3;
      dataGridView_Betriebssystem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      dataGridView_Betriebssystem.Size = new System.Drawing.Size(876, 291);
      dataGridView_Betriebssystem.TabIndex = 0;
      dataGridView_Betriebssystem.CellMouseClick += DataGridView_Einstellungen_CellMouseClick;
      dataGridView_Betriebssystem.CellMouseDoubleClick += DataGridView_Einstellungen_CellMouseDoubleClick;
      dataGridView_Betriebssystem.MouseClick += DataGridView_Einstellungen_MouseClick;
      // 
      // contextMenu_Datensatz
      // 
      contextMenu_Datensatz.ImageScalingSize = new System.Drawing.Size(24, 24);
      contextMenu_Datensatz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { contextMenu_Kopieren, contextMenu_Bearbeiten, contextMenu_Löschen });
      contextMenu_Datensatz.Name = "ContextMenu_Datensatz";
      contextMenu_Datensatz.Size = new System.Drawing.Size(131, 70);
      // 
      // contextMenu_Kopieren
      // 
      contextMenu_Kopieren.Name = "contextMenu_Kopieren";
      contextMenu_Kopieren.Size = new System.Drawing.Size(130, 22);
      contextMenu_Kopieren.Text = "Kopieren";
      contextMenu_Kopieren.Click += ContextMenu_Kopieren_Click;
      // 
      // contextMenu_Bearbeiten
      // 
      contextMenu_Bearbeiten.Name = "contextMenu_Bearbeiten";
      contextMenu_Bearbeiten.Size = new System.Drawing.Size(130, 22);
      contextMenu_Bearbeiten.Text = "Bearbeiten";
      contextMenu_Bearbeiten.Click += ContextMenu_Bearbeiten_Click;
      // 
      // contextMenu_Löschen
      // 
      contextMenu_Löschen.Name = "contextMenu_Löschen";
      contextMenu_Löschen.Size = new System.Drawing.Size(130, 22);
      contextMenu_Löschen.Text = "Löschen";
      contextMenu_Löschen.Click += ContextMenu_Löschen_Click;
      // 
      // tableLayoutPanel_BetriebssystemMain
      // 
      tableLayoutPanel_BetriebssystemMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      tableLayoutPanel_BetriebssystemMain.ColumnCount = 1;
      tableLayoutPanel_BetriebssystemMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_BetriebssystemMain.Controls.Add(dataGridView_Betriebssystem, 0, 0);
      tableLayoutPanel_BetriebssystemMain.Controls.Add(panel_BetriebssystemBottom, 0, 1);
      tableLayoutPanel_BetriebssystemMain.Location = new System.Drawing.Point(9, 44);
      tableLayoutPanel_BetriebssystemMain.Margin = new System.Windows.Forms.Padding(0);
      tableLayoutPanel_BetriebssystemMain.Name = "tableLayoutPanel_BetriebssystemMain";
      tableLayoutPanel_BetriebssystemMain.RowCount = 2;
      tableLayoutPanel_BetriebssystemMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_BetriebssystemMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      tableLayoutPanel_BetriebssystemMain.Size = new System.Drawing.Size(882, 347);
      tableLayoutPanel_BetriebssystemMain.TabIndex = 103;
      // 
      // panel_BetriebssystemBottom
      // 
      panel_BetriebssystemBottom.Controls.Add(button_Ende);
      panel_BetriebssystemBottom.Controls.Add(button_Löschen);
      panel_BetriebssystemBottom.Controls.Add(button_Bearbeiten);
      panel_BetriebssystemBottom.Controls.Add(button_Kopieren);
      panel_BetriebssystemBottom.Controls.Add(button_Neu);
      panel_BetriebssystemBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      panel_BetriebssystemBottom.Location = new System.Drawing.Point(0, 297);
      panel_BetriebssystemBottom.Margin = new System.Windows.Forms.Padding(0);
      panel_BetriebssystemBottom.Name = "panel_BetriebssystemBottom";
      panel_BetriebssystemBottom.Size = new System.Drawing.Size(882, 50);
      panel_BetriebssystemBottom.TabIndex = 0;
      // 
      // button_Ende
      // 
      button_Ende.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button_Ende.BackColor = System.Drawing.Color.FromArgb(73, 123, 153);
      button_Ende.FlatAppearance.BorderSize = 0;
      button_Ende.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      button_Ende.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      button_Ende.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
      button_Ende.Location = new System.Drawing.Point(774, 16);
      button_Ende.Name = "button_Ende";
      button_Ende.Size = new System.Drawing.Size(95, 25);
      button_Ende.TabIndex = 62;
      button_Ende.Text = "Beenden";
      button_Ende.UseVisualStyleBackColor = false;
      button_Ende.Click += Button_Beende_Click;
      // 
      // button_Löschen
      // 
      button_Löschen.BackColor = System.Drawing.Color.LightGray;
      button_Löschen.FlatAppearance.BorderSize = 0;
      button_Löschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      button_Löschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      button_Löschen.ForeColor = System.Drawing.Color.Black;
      button_Löschen.Location = new System.Drawing.Point(311, 16);
      button_Löschen.Name = "button_Löschen";
      button_Löschen.Size = new System.Drawing.Size(95, 25);
      button_Löschen.TabIndex = 82;
      button_Löschen.Text = "Löschen";
      button_Löschen.UseVisualStyleBackColor = false;
      button_Löschen.Click += Button_Löschen_Click;
      // 
      // button_Bearbeiten
      // 
      button_Bearbeiten.BackColor = System.Drawing.Color.LightGray;
      button_Bearbeiten.FlatAppearance.BorderSize = 0;
      button_Bearbeiten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      button_Bearbeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      button_Bearbeiten.ForeColor = System.Drawing.Color.Black;
      button_Bearbeiten.Location = new System.Drawing.Point(109, 16);
      button_Bearbeiten.Name = "button_Bearbeiten";
      button_Bearbeiten.Size = new System.Drawing.Size(95, 25);
      button_Bearbeiten.TabIndex = 81;
      button_Bearbeiten.Text = "Bearbeiten";
      button_Bearbeiten.UseVisualStyleBackColor = false;
      button_Bearbeiten.Click += Button_Bearbeiten_Click;
      // 
      // button_Kopieren
      // 
      button_Kopieren.BackColor = System.Drawing.Color.LightGray;
      button_Kopieren.FlatAppearance.BorderSize = 0;
      button_Kopieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      button_Kopieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      button_Kopieren.ForeColor = System.Drawing.Color.Black;
      button_Kopieren.Location = new System.Drawing.Point(210, 16);
      button_Kopieren.Name = "button_Kopieren";
      button_Kopieren.Size = new System.Drawing.Size(95, 25);
      button_Kopieren.TabIndex = 79;
      button_Kopieren.Text = "Kopieren";
      button_Kopieren.UseVisualStyleBackColor = false;
      button_Kopieren.Click += Button_Kopieren_Click;
      // 
      // button_Neu
      // 
      button_Neu.BackColor = System.Drawing.Color.LightGray;
      button_Neu.FlatAppearance.BorderSize = 0;
      button_Neu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      button_Neu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      button_Neu.ForeColor = System.Drawing.Color.Black;
      button_Neu.Location = new System.Drawing.Point(8, 16);
      button_Neu.Name = "button_Neu";
      button_Neu.Size = new System.Drawing.Size(95, 25);
      button_Neu.TabIndex = 80;
      button_Neu.Text = "Neu";
      button_Neu.UseVisualStyleBackColor = false;
      button_Neu.Click += Button_Neu_Click;
      // 
      // tableLayoutPanel_Einrichter02
      // 
      tableLayoutPanel_Einrichter02.ColumnCount = 3;
      tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
      tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
      tableLayoutPanel_Einrichter02.Controls.Add(tableLayoutPanel_Einrichter03, 0, 0);
      tableLayoutPanel_Einrichter02.Controls.Add(panel12, 1, 0);
      tableLayoutPanel_Einrichter02.Dock = System.Windows.Forms.DockStyle.Fill;
      tableLayoutPanel_Einrichter02.Location = new System.Drawing.Point(2, 2);
      tableLayoutPanel_Einrichter02.Margin = new System.Windows.Forms.Padding(2);
      tableLayoutPanel_Einrichter02.Name = "tableLayoutPanel_Einrichter02";
      tableLayoutPanel_Einrichter02.RowCount = 1;
      tableLayoutPanel_Einrichter02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_Einrichter02.Size = new System.Drawing.Size(558, 352);
      tableLayoutPanel_Einrichter02.TabIndex = 1;
      // 
      // tableLayoutPanel_Einrichter03
      // 
      tableLayoutPanel_Einrichter03.ColumnCount = 1;
      tableLayoutPanel_Einrichter03.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_Einrichter03.Controls.Add(advancedWizard_Einrichter, 0, 1);
      tableLayoutPanel_Einrichter03.Controls.Add(panel_Einrichter_StatusData, 0, 3);
      tableLayoutPanel_Einrichter03.Controls.Add(panel_Einrichter_Info, 0, 2);
      tableLayoutPanel_Einrichter03.Dock = System.Windows.Forms.DockStyle.Fill;
      tableLayoutPanel_Einrichter03.Location = new System.Drawing.Point(0, 0);
      tableLayoutPanel_Einrichter03.Margin = new System.Windows.Forms.Padding(0);
      tableLayoutPanel_Einrichter03.Name = "tableLayoutPanel_Einrichter03";
      tableLayoutPanel_Einrichter03.RowCount = 4;
      tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 195F));
      tableLayoutPanel_Einrichter03.Size = new System.Drawing.Size(195, 352);
      tableLayoutPanel_Einrichter03.TabIndex = 2;
      // 
      // advancedWizard_Einrichter
      // 
      advancedWizard_Einrichter.BackButtonEnabled = false;
      advancedWizard_Einrichter.BackButtonText = "< Back";
      advancedWizard_Einrichter.ButtonLayout = AdvancedWizardControl.Enums.ButtonLayoutKind.HelpNextBackCancel;
      advancedWizard_Einrichter.ButtonsVisible = false;
      advancedWizard_Einrichter.CancelButtonText = "&Cancel";
      advancedWizard_Einrichter.CurrentPageIsFinishPage = false;
      advancedWizard_Einrichter.Dock = System.Windows.Forms.DockStyle.Fill;
      advancedWizard_Einrichter.FinishButton = true;
      advancedWizard_Einrichter.FinishButtonEnabled = true;
      advancedWizard_Einrichter.FinishButtonText = "&Finish";
      advancedWizard_Einrichter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      advancedWizard_Einrichter.HelpButton = true;
      advancedWizard_Einrichter.HelpButtonText = "&Help";
      advancedWizard_Einrichter.Location = new System.Drawing.Point(3, 103);
      advancedWizard_Einrichter.Name = "advancedWizard_Einrichter";
      advancedWizard_Einrichter.NextButtonEnabled = false;
      advancedWizard_Einrichter.NextButtonText = "Next >";
      advancedWizard_Einrichter.ProcessKeys = false;
      advancedWizard_Einrichter.Size = new System.Drawing.Size(189, 11);
      advancedWizard_Einrichter.TabIndex = 2;
      advancedWizard_Einrichter.TouchScreen = false;
      // 
      // panel_Einrichter_StatusData
      // 
      panel_Einrichter_StatusData.Controls.Add(richTextBox_Info);
      panel_Einrichter_StatusData.Dock = System.Windows.Forms.DockStyle.Fill;
      panel_Einrichter_StatusData.Location = new System.Drawing.Point(3, 160);
      panel_Einrichter_StatusData.Name = "panel_Einrichter_StatusData";
      panel_Einrichter_StatusData.Size = new System.Drawing.Size(189, 189);
      panel_Einrichter_StatusData.TabIndex = 63;
      // 
      // richTextBox_Info
      // 
      richTextBox_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      richTextBox_Info.BackColor = System.Drawing.SystemColors.Window;
      richTextBox_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
      richTextBox_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      richTextBox_Info.Location = new System.Drawing.Point(9, 3);
      richTextBox_Info.Name = "richTextBox_Info";
      richTextBox_Info.ReadOnly = true;
      richTextBox_Info.Size = new System.Drawing.Size(167, 176);
      richTextBox_Info.TabIndex = 0;
      richTextBox_Info.Text = "wwwwwwwwwwwwww";
      // 
      // panel_Einrichter_Info
      // 
      panel_Einrichter_Info.Controls.Add(panel7);
      panel_Einrichter_Info.Controls.Add(label_Einrichter_Status);
      panel_Einrichter_Info.Dock = System.Windows.Forms.DockStyle.Fill;
      panel_Einrichter_Info.Location = new System.Drawing.Point(2, 119);
      panel_Einrichter_Info.Margin = new System.Windows.Forms.Padding(2);
      panel_Einrichter_Info.Name = "panel_Einrichter_Info";
      panel_Einrichter_Info.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
      panel_Einrichter_Info.Size = new System.Drawing.Size(191, 36);
      panel_Einrichter_Info.TabIndex = 62;
      // 
      // panel7
      // 
      panel7.BackColor = System.Drawing.SystemColors.ControlText;
      panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
      panel7.Location = new System.Drawing.Point(10, 32);
      panel7.Name = "panel7";
      panel7.Size = new System.Drawing.Size(171, 1);
      panel7.TabIndex = 1;
      // 
      // label_Einrichter_Status
      // 
      label_Einrichter_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      label_Einrichter_Status.AutoSize = true;
      label_Einrichter_Status.BackColor = System.Drawing.Color.White;
      label_Einrichter_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      label_Einrichter_Status.ForeColor = System.Drawing.Color.Black;
      label_Einrichter_Status.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      label_Einrichter_Status.Location = new System.Drawing.Point(15, 14);
      label_Einrichter_Status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      label_Einrichter_Status.Name = "label_Einrichter_Status";
      label_Einrichter_Status.Size = new System.Drawing.Size(0, 17);
      label_Einrichter_Status.TabIndex = 4;
      // 
      // panel12
      // 
      panel12.Controls.Add(panel15);
      panel12.Dock = System.Windows.Forms.DockStyle.Fill;
      panel12.Location = new System.Drawing.Point(197, 2);
      panel12.Margin = new System.Windows.Forms.Padding(2);
      panel12.Name = "panel12";
      panel12.Size = new System.Drawing.Size(9, 348);
      panel12.TabIndex = 3;
      // 
      // panel15
      // 
      panel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      panel15.BackColor = System.Drawing.Color.Black;
      panel15.Location = new System.Drawing.Point(3, 3);
      panel15.Margin = new System.Windows.Forms.Padding(2);
      panel15.Name = "panel15";
      panel15.Size = new System.Drawing.Size(1, 339);
      panel15.TabIndex = 0;
      // 
      // imageList1
      // 
      imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imageList1.ImageSize = new System.Drawing.Size(16, 16);
      imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // fileSystemWatcher1
      // 
      fileSystemWatcher1.EnableRaisingEvents = true;
      fileSystemWatcher1.SynchronizingObject = this;
      // 
      // Form_TORVETO_Betriebssystem
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(900, 400);
      Controls.Add(tableLayoutPanel_BetriebssystemMain);
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "Form_TORVETO_Betriebssystem";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "TORVETO-Einstellungen";
      Load += Form_TORVETO_Einstellungen_Load;
      Controls.SetChildIndex(panel_Title, 0);
      Controls.SetChildIndex(tableLayoutPanel_BetriebssystemMain, 0);
      panel_Title.ResumeLayout(false);
      panel_Title.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(dataGridView_Betriebssystem)).EndInit();
      contextMenu_Datensatz.ResumeLayout(false);
      tableLayoutPanel_BetriebssystemMain.ResumeLayout(false);
      panel_BetriebssystemBottom.ResumeLayout(false);
      tableLayoutPanel_Einrichter02.ResumeLayout(false);
      tableLayoutPanel_Einrichter03.ResumeLayout(false);
      panel_Einrichter_StatusData.ResumeLayout(false);
      panel_Einrichter_Info.ResumeLayout(false);
      panel_Einrichter_Info.PerformLayout();
      panel12.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(fileSystemWatcher1)).EndInit();
      ResumeLayout(false);
    }
    private IST_Library.IST_DataGridView dataGridView_Betriebssystem;
    private System.Windows.Forms.ContextMenuStrip contextMenu_Datensatz;
    private System.Windows.Forms.ToolStripMenuItem contextMenu_Bearbeiten;
    private System.Windows.Forms.ToolStripMenuItem contextMenu_Löschen;
    private System.Windows.Forms.ToolStripMenuItem contextMenu_Kopieren;
    private IST_Library.IST_Button1_Small button_Ende;
    private IST_Library.IST_Button2_Small button_Löschen;
    private IST_Library.IST_Button2_Small button_Bearbeiten;
    private IST_Library.IST_Button2_Small button_Neu;
    private IST_Library.IST_Button2_Small button_Kopieren;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter03;
    private System.IO.FileSystemWatcher fileSystemWatcher1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_BetriebssystemMain;
    private System.Windows.Forms.Panel panel_BetriebssystemBottom;
    private AdvancedWizardControl.Wizard.AdvancedWizard advancedWizard_Einrichter;
    private System.Windows.Forms.Panel panel_Einrichter_Info;
    private System.Windows.Forms.Panel panel7;
    private IST_Library.IST_Label10_BlackWhite label_Einrichter_Status;
    private System.Windows.Forms.Panel panel_Einrichter_StatusData;
    private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter02;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.Panel panel15;
    private IST_Library.IST_RichTextBox richTextBox_Info;
    #endregion

  }
}
