using System;

namespace DrasaRo
{
    /// <summary>
    /// Argumente für das updateStatusbar-Event der TORVETO-Library.<br />
    /// Ermöglicht die informative Information des Benutzer über den aktuellen Ablauf der TORVETO-Library-Funktionen.
    /// </summary>
    public class UpdateStatusBarEventArgs : EventArgs
    {
        /// <summary>
        /// Text shown to the user for the current step.
        /// </summary>
        public string message { get; set; }

        public UpdateStatusBarEventArgs()
        {

        }
    };
}
