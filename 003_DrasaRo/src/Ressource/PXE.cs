namespace DrasaRo.Ressource
{
    /// <summary>
    /// Placeholders of the iPXE templates, the values put in for flags, and the BCD paths on the
    /// share.
    /// </summary>
    public class PXE
    {
        public const string VAR01_IMAGE = "$IMAGE$";
        public const string VAR02_BCD = "$BCD$";
        public const string VAR03_MEM = "$MEM$";
        public const string VAR04_UEFI = "$UEFI$";
        public const string VAR05_SUPERVISE = "$SUPERVISE$";
        public const string VAR06_IMAGE_DATEI = "$IMAGE_DATEI$";
        public const string VAR07_HDGOS = "$HDGOS$";

        public const string BOOL_TRUE = "true";
        public const string BOOL_FALSE = "false";

        public const string PATH01_BCD_x86 = "boot/x86/BCD";
        public const string PATH02_BCD_x64 = "boot/x64/BCD";
    }
}
