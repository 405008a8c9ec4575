/*
 * Reports the running assembly's name and a shortened form of its version string.
 */
using System;

namespace SQL_Library
{
    public class AssemblyGet
    {
        public static string Version()
        {
            string data = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return data.Substring(0, data.Length - 2);
        }
        public static string Name()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }
    }
}
