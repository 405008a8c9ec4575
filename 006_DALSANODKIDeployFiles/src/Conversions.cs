/*
 * Renders a bool as "1" or "0" for numeric INI flag values.
 */
namespace DALSANO.DKIDeployFiles {
    internal static class Conversions {
        public static string ToNumericBoolString(this bool b) {
            return (b ? "1" : "0");
        }
    }
}
