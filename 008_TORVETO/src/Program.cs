/*
 * Starts the application: it takes an optional database path and password from the command line,
 * checks the libraries, initialises the main form's code and runs the form.
 */
using DKI_Library;
using System;
using System.Windows.Forms;

namespace TORVETO
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Programmargumente prüfen
            try
            {
                // A missing argument throws on args[0] and is replaced by an empty string; the
                // same applies to args[1]. If Check_DLL.Main or Init_Main fails, the program exits
                // before any window is shown.
                ti.varStart.SQL_PathDB = args[0];
            }
            catch { ti.varStart.SQL_PathDB = string.Empty; }
            try
            {
                ti.varStart.SQL_Kennwort = args[1];
            }
            catch { ti.varStart.SQL_Kennwort = string.Empty; }
            

            // Laden und prüfen der dll's
            if (Check_DLL.Main() == false)
            {
                return;
            }

            // Init Program
            Form_Main FormMain = new Form_Main();
            if (!ti.form_Main_Code.Init_Main()) return;

            Application.Run(FormMain);

        }
    }
}
