/*
 * Pairs an identifier string with an arbitrary value object; both internal fields are set by the
 * constructor.
 */
namespace MiriLia
{
	internal class Class_DatabaseThreadData
	{
		#region פונקציות\נתונים גלובלים, פונקציות\נתונים פנימיות, פונקציות ישירות ושאר פונקציות - דף פרטים בIDE

		internal string _ident;
		internal object _value;

		#endregion

		#region פונקציות בנאי - ב

		internal Class_DatabaseThreadData(string inIdent, object inData)
		{
			_ident = inIdent;
			_value = inData;
		}

		#endregion
	}
}
