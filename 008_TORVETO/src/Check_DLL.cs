using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Prüft beim Start, ob die Bibliotheken des Programms geladen werden können.
    /// </summary>
    public static class Check_DLL
    {
        /// <summary>
        /// Each library is touched in a method of its own: the runtime loads an assembly when it
        /// compiles the first method that uses it, so a missing file shows up as an exception of
        /// that call and names the library. The first missing one is reported and stops the start.
        /// </summary>
        public static bool Main()
        {
            if (!Check("SQL_Library", SQL)) return false;
            if (!Check("System.Data.SQLite", SQLite)) return false;
            if (!Check("LanriRia", Lanri)) return false;
            if (!Check("MiriLia", Miri)) return false;
            if (!Check("DKI_Library", DKI)) return false;
            if (!Check("DrasaRo", Drasa)) return false;
            if (!Check("IST_Library", IST)) return false;
            if (!Check("AdvancedWizardControl", Wizard)) return false;
            return true;
        }

        private static bool Check(string name, Func<string> load)
        {
            try
            {
                load();
                return true;
            }
            catch (Exception ex)
            {
                // Not through ti: its fields are of the libraries' types and would need them loaded.
                string text = string.Format(RESOURCE.Resource_Main.Error01_Die_Programmbibliothek_konnte_nicht_geladen_werden, name, ex.Message);
                MessageBox.Show(text.Replace("\\n", Environment.NewLine),
                    RESOURCE.Resource_Main.String06_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SQL() { return SQL_Library.AssemblyGet.Name() + " " + SQL_Library.AssemblyGet.Version(); }

        // Opening an in-memory database also loads the native SQLite library behind the provider.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SQLite()
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:"))
            {
                connection.Open();
                return connection.ServerVersion;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Lanri() { return LanriRia.AssemblyGet.Name() + " " + LanriRia.AssemblyGet.Version(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Miri() { return MiriLia.AssemblyGet.Name() + " " + MiriLia.AssemblyGet.Version(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DKI() { return typeof(DKI_Library.TypDKI).Assembly.GetName().Name + " " + DKI_Library.DKI_DLL.VerDLL_SQL.Name; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Drasa() { return DrasaRo.AssemblyGet.Name() + " " + DrasaRo.AssemblyGet.Version(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string IST() { return typeof(IST_Library.IST_Image).Assembly.GetName().Name; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Wizard() { return typeof(AdvancedWizardControl.Wizard.AdvancedWizard).Assembly.GetName().Name; }
    }
}
