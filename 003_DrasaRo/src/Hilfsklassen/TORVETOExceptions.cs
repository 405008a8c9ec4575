using System;

namespace DrasaRo.Hilfsklassen
{
    /// <summary>
    /// Error of the TORVETO library; the error code (Meldungen.Errors) is kept in HResult.
    /// </summary>
    public class TORVETOExceptions : Exception
    {
        public TORVETOExceptions(string message, int errorCode) : base(message)
        {
            HResult = errorCode;
        }

        public static void throwException_Erstellung(int errorCode, string message)
        {
            throw new TORVETOExceptions(message, errorCode);
        }
    }
}
