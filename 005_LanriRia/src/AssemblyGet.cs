/*
 * Reports the running assembly's name and a shortened version string, both read by reflection from
 * the executing assembly.
 */
using System;



namespace LanriRia
{
    public class AssemblyGet
    {
        public static string Version()
        {
            string _result;
            _result = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            _result = _result.Substring(0, _result.Length-2);
            return _result;
        }

        public static string Name()
        {
            string _result;
            _result = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            return _result;
        }
    }

}
