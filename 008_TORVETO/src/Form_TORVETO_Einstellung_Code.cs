/*
 * Shows two program settings in the settings form and writes them to TORVETO.ini in the directory
 * returned by DKS_File.application_getVerzeichnisDKI. The main window's size, splitter distances
 * and position can also be saved there. Init must run before Speichern_Main, because Init creates
 * _iniTORVETO. Button_Change enables the save button after any edit, and each save disables it
 * again.
 */
using LanriRia;
using System;
using System.IO;

namespace TORVETO
{
	public class Form_TORVETO_Einstellung_Code
	{
		public Form_TORVETO_Einstellung _form;
		private DKSIniFile _iniTORVETO;
		
		/// <summary>
		/// Fixed at true and only read in Init, where it picks which resource text labels the
		/// LastDBLoad checkbox.
		/// </summary>
		private bool hdgos = true;
		
		public Form_TORVETO_Einstellung_Code(Form_TORVETO_Einstellung form)
		{
			_form = form;
		}
		
		public void Init(bool findFreigabe = true)
		{
			string InifileName = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "TORVETO.ini");

			_iniTORVETO = new DKSIniFile(InifileName);
			// Checkbox states come from the in-memory ti.varEinstellung values, not from the INI
			// file, which this class only writes to.
			_form.CheckBox_EinstellungProgramm_Update.Checked = ti.varEinstellung.Update;
			if(hdgos)_form.CheckBox_EinstellungProgramm_LetzteDatenbank.Text = RESOURCE.Resource_Form.String01_Öffne_HDGUARD_os_ohne_Startbildschirm; 
					else _form.CheckBox_EinstellungProgramm_LetzteDatenbank.Text = RESOURCE.Resource_Form.String01_Letzte_Datenbank_automatisch_laden;
			
			_form.CheckBox_EinstellungProgramm_LetzteDatenbank.Checked = ti.varEinstellung.LastDBLoad;
			// Saving stays disabled until Button_Change reports an edit.
			_form.Button_Speichern.Enabled = false;
		}
		
		/// <summary>
		/// Each flag is copied to ti.varEinstellung and to the INI file, stored as "True" or
		/// "False" through Convert.ToString(bool).
		/// </summary>
		public void Speichern_Main()
		{
			ti.varEinstellung.LastDBLoad = _form.CheckBox_EinstellungProgramm_LetzteDatenbank.Checked;
			_iniTORVETO.IniWriteValue("DATEIEN", "LastDBLoad", Convert.ToString(ti.varEinstellung.LastDBLoad));
			ti.varEinstellung.Update = _form.CheckBox_EinstellungProgramm_Update.Checked;
			_iniTORVETO.IniWriteValue("EINSTELLUNG", "CheckUpdate", Convert.ToString(ti.varEinstellung.Update));

            if (_form.CheckBox_EinstellungProgramm_Groesse.Checked) Speichern_FormMainSize();
			if (_form.CheckBox_EinstellungProgramm_Position.Checked) Speichern_FormMainLocation();
			// Size and position are one-shot actions: clearing the boxes means the next save does
			// not write them again unless they are ticked again.
			_form.CheckBox_EinstellungProgramm_Groesse.Checked = false;
			_form.CheckBox_EinstellungProgramm_Position.Checked = false;
			
			_form.Button_Speichern.Enabled = false;
		}
		
		/// <summary>
		/// Writes the main window's outer size and both splitter distances to the FormStart
		/// section.
		/// </summary>
		private void Speichern_FormMainSize()
		{
			int width = ti.form_Main.Size.Width;
			int height = ti.form_Main.Size.Height;
            int distanz1 = ti.userControl_Work.SplitContainer_Main.SplitterDistance;
            int distanz2 = ti.userControl_Work.SplitContainer_Computer.SplitterDistance;
            _iniTORVETO.IniWriteValue("FormStart", "MainWidth", width.ToString());
			_iniTORVETO.IniWriteValue("FormStart", "MainHeight", height.ToString());
			_iniTORVETO.IniWriteValue("FormStart", "SplitDistanz1", distanz1.ToString());
            _iniTORVETO.IniWriteValue("FormStart", "SplitDistanz2", distanz2.ToString());

        }
		private void Speichern_FormMainLocation()
		{
			// The variables named width and height hold the X and Y screen coordinates here.
			int width = ti.form_Main.Location.X;
			int height = ti.form_Main.Location.Y;
			_iniTORVETO.IniWriteValue("FormStart", "LocationX", width.ToString());
			_iniTORVETO.IniWriteValue("FormStart", "LocationY", height.ToString());
		}

		public void Button_Speichern_Click()
		{
			Speichern_Main();
		}
		
		public void Button_Ende_Click()
		{
			_form.Close();
		}
		
		public void Button_Change()
		{
			_form.Button_Speichern.Enabled = true;
		}
	}
}
