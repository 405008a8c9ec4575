using System;
namespace DrasaRo
{
    public class DksAssembly
    {
        public static string[] Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.'); }
        }

        public static string Name
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name; }
        }
    }
}
