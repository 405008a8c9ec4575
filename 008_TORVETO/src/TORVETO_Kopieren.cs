/*
 * Copies a folder tree from a source to a destination path on a BackgroundWorker. Progress shows
 * in the progress bar, text box and buttons handed over by Init, so Init must run before
 * Kopieren_Main. The copying is done by DrasaRo.Hilfsklassen.DateienKopieren, whose Copy_Main is
 * the worker's DoWork handler. The worker reports numbered states that m_oWorker_ProgressChanged
 * turns into UI updates. When the worker ends, the result is shown and the optional finished
 * delegate from the constructor is called. Check builds a separate copier from the PXE server
 * folder to the TORVETO share and returns its check result.
 */
namespace TORVETO
{
    #region using
    using TORVETO.RESOURCE;
    using DrasaRo.Hilfsklassen;
    using static DKI_Library.TypDKI;
    using LanriRia;
    using IST_Library;
    using static SQL_Library.Typ;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SQLite;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Windows.Forms;
    using static ti;

    #endregion using

    public class TORVETO_Kopieren
    {
        private Form_TORVETO_WizardMain_Code _code;

        private BackgroundWorker m_oWorker;

        private DrasaRo.Hilfsklassen.DateienKopieren dateienKopieren;

        private string _source;

        private string _destination;

        private ProgressBar _progressbar;

        private RichTextBox _richTextBox;

        private Button _buttonKopieren;

        private Button _buttonAbbrechen;

        /// <summary>
        /// Cleared at the start of Kopieren_Main; Kopieren_Abbrechen cancels the worker only while
        /// it is false.
        /// </summary>
        private bool _download;

        public string Destination { get => _destination; set => _destination = value; }

        public DrasaRo.Hilfsklassen.DateienKopieren DateienKopieren { get => dateienKopieren; set => dateienKopieren = value; }

        private Delegate_Kopieren_Fertig delegate_Kopieren_Fertig;

        private Delegate_Kopieren delegate_Kopieren;

        // fuer Download

        // file/verzeichnis --> destPath

        private Dictionary<string, string> pfade = new Dictionary<string, string>();

        /// <summary>
        /// Both arguments are optional; without a delegate, the completion handler skips the
        /// callback.
        /// </summary>
        public TORVETO_Kopieren(Delegate_Kopieren_Fertig delegate_Kopieren_Fertig = null, Form_TORVETO_WizardMain_Code code = null)
        {
            _code = code;
            this.delegate_Kopieren_Fertig = delegate_Kopieren_Fertig;
        }

        public bool Check()
        {
            var formLogPath = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "SERVER\\PXE");

            var linkPath = torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
            // Replaces any copier left from an earlier copy with one that checks the PXE folder
            // against the share.
            dateienKopieren = new DrasaRo.Hilfsklassen.DateienKopieren(formLogPath, linkPath);
            return dateienKopieren.Check();
        }

        public void Init(Button buttonKopieren, Button buttonAbbrechen, RichTextBox richTextBox, ProgressBar progressbar, string source, string destination)
        {
            _buttonKopieren = buttonKopieren;
            _buttonAbbrechen = buttonAbbrechen;
            _richTextBox = richTextBox;
            _progressbar = progressbar;
            _source = source;
            _destination = destination;
        }

        public void Kopieren_Main()
        {
            _download = false;

            // A missing destination ends the copy before any UI change, so the button states stay
            // as they were.
            if (!Directory.Exists(_destination))
            {
                MessageBox.Show($"{ti.xxFormat(RESOURCE.Resource_Main.Hinweis03_Der_Pfad_ist_nicht_erreichbar_oder_exisitiert_nicht, _destination)}");
                return;
            }

            Kopieren_Vorbereiten();

            // The copier is built outside the try, so only errors from setting up and starting the
            // worker reach the catch. Exceptions inside Copy_Main arrive later as e.Error in the
            // completion handler.
            dateienKopieren = new DrasaRo.Hilfsklassen.DateienKopieren(_source, _destination);
            try
            {
                m_oWorker = new BackgroundWorker();
                // The copier is handed the worker that runs its Copy_Main.
                dateienKopieren.OWorker = m_oWorker;
                m_oWorker.DoWork += new DoWorkEventHandler(dateienKopieren.Copy_Main);
                m_oWorker.ProgressChanged += new ProgressChangedEventHandler(m_oWorker_ProgressChanged);
                m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_oWorker_RunWorkerCompleted);
                // Progress reporting and cancellation must be enabled before RunWorkerAsync;
                // otherwise ReportProgress and CancelAsync throw InvalidOperationException.
                m_oWorker.WorkerReportsProgress = true;
                m_oWorker.WorkerSupportsCancellation = true;

                m_oWorker.RunWorkerAsync();
            }
            catch (DrasaRo.Hilfsklassen.TORVETOExceptions ex)
            {
                // Only the copy button is re-enabled after a start error.
                MessageBox.Show(ex.Message, RESOURCE.Resource_Main.String06_Fehler);
                _buttonKopieren.Enabled = true;
            }
        }

        private void Kopieren_Vorbereiten()
        {
            _richTextBox.Text = RESOURCE.Resource_Main.Action05_Kopiervorgang_wird_gestartet;
            // A step of 1 matches state 3 below, which advances the bar once per report.
            _progressbar.Value = 0;
            _progressbar.Step = 1;
        }

        public void Kopieren_Abbrechen()
        {
            var result = MessageBox.Show(RESOURCE.Resource_Main.Question01_Wollen_Sie_den_Kopiervorgang_wirklich_abbrechen, RESOURCE.Resource_Main.Action06_Abbrechen, MessageBoxButtons.YesNo);
            // Any answer but Yes leaves the copy running.
            if (result != DialogResult.Yes)
                return;

            _buttonAbbrechen.Enabled = false;

            _richTextBox.Text = RESOURCE.Resource_Main.Action07_Kopiervorgang_wird_abgebrochen;

            // While downloading, only the buttons are reset. Otherwise cancellation is requested,
            // and the completion handler reports it once Copy_Main has stopped.
            if (_download)
            {
                _buttonKopieren.Enabled = true;
                _buttonAbbrechen.Enabled = false;
            }
            else
                m_oWorker.CancelAsync();
        }

        private void m_oWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            // UserState must hold a number; a non-numeric value makes int.Parse throw here.
            int state = int.Parse(e.UserState.ToString());
            switch (state)
            {
                // State 1 shows the current folder relative to the share's images\isos folder.
                // With share \\srv\t and current folder \\srv\t\images\isos\win, the text shows
                // \win. A shorter path makes Substring throw, which is swallowed.
                case 1:
                    try
                    {
                        var formLogPath = Path.Combine(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, @"images\isos");
                        string folder = dateienKopieren.CurrentFolder.Substring(formLogPath.Length);

                        _richTextBox.Text = ti.xxFormat(RESOURCE.Resource_Main.Action10_Ordner_wird_erstellt, folder);
                    }
                    catch { }
                    break;

                // State 2 sets the bar maximum to the copier's file count, so it must arrive
                // before the state 3 reports.
                case 2:
                    _progressbar.Maximum = dateienKopieren.NumberOfFiles;
                    break;

                // State 3 advances the bar one step and shows the short file name with
                // e.ProgressPercentage and the total; any error is swallowed. Other states are
                // ignored.
                case 3:
                    try
                    {
                        _progressbar.PerformStep();
                        _richTextBox.Text = ti.xxFormat(RESOURCE.Resource_Main.Action08_Datei_Name_wird_kopiert, dateienKopieren.CurrentFileNameShort, e.ProgressPercentage.ToString(), dateienKopieren.NumberOfFiles.ToString());
                    }
                    catch (Exception) { }
                    break;
            }
        }

        private void m_oWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a cancelled run re-enables the copy button and clears pfade; no branch touches
            // the cancel button.
            if (e.Cancelled)
            {
                _richTextBox.Text = RESOURCE.Resource_Main.Action09_Kopiervorgang_abgebrochen;
                _buttonKopieren.Enabled = true;
                pfade.Clear();
                m_oWorker = null;
            }
            else if (e.Error != null)
            {
                _richTextBox.Text = RESOURCE.Resource_Main.Hinweis01_Beim_Kopieren_ist_ein_Fehler_aufgetreten;
                m_oWorker = null;
            }
            else
            {
                _richTextBox.Text = RESOURCE.Resource_Main.Hinweis02_Dateien_erfolgreich_kopiert;
                m_oWorker = null;
            }

            // The finished callback runs after every outcome: cancelled, failed or successful.
            delegate_Kopieren_Fertig?.Invoke();
        }

        public delegate void Delegate_Kopieren(int enableButtonZurück, int enableButtonWeiter, IST_RichTextBox richTextBox, ProgressBar progressBar);

        public delegate void Delegate_Kopieren_Fertig();
    }
}
