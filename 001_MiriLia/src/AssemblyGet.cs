using System.Reflection;

namespace MiriLia
{
	public class AssemblyGet
	{
		public static  string Version() {
			var assVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return assVersion.Substring(0, assVersion.Length - 2);
        }
		public static string Name()
		{
			return Assembly.GetExecutingAssembly().GetName().Name;
		}
	}
}
