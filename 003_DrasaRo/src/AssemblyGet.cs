using System;
namespace DrasaRo
{
    public class AssemblyGet
    {
        public static string Version()
        {
            string buff = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return buff.Substring(0, (buff.Length - 2));
        }

        public static string Name()
        {
            string buff = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            return buff;
        }
    }
}
