/*
 * Groups named integer constants for the wizard form, here four tab control page indices numbered
 * 0 to 3.
 */
namespace TORVETO
{
    public partial class Form_TORVETO_WizardBetriebssystem : IST_Library.IST_Form_LowFix_WithBorder
    {
        public class Const
        {
            public Const() { }

            public class TabControl_Idx
            {
                /// <summary>
                /// Indices are zero-based and must follow the tab page order.
                /// </summary>
                public const int INSTALLATION = 0;
                public const int FESTPLATTE = 1;
                public const int WINDOWS = 2;
                public const int DKS = 3;

                public TabControl_Idx() { }
            }
        }
    }
}
