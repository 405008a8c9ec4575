/*
 * Reads and writes an INI file at a fixed path, mostly through the Windows kernel32 profile-string
 * functions. Values and key lists come from GetPrivateProfileString, and writes go through
 * WritePrivateProfileString. Section names are found a different way, by scanning the file's text
 * line by line. The hexadecimal number getters build on IniReadValue and turn any parse failure
 * into -1.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MiriLia
{
	/*
	 * This is a simple Class that let's you Access an INI File very easy
	 */

	public class IniFile
	{
		#region Fields (1)

		/// <summary>
		/// Every read and write uses this path; IniReadSections opens it with a StreamReader, so
		/// the file must exist for that method.
		/// </summary>
		public string path;

		#endregion Fields

		#region Constructors (1)

		//=== @START CostructorDECLARATION
		//====================================================
		#region IniFile
		public IniFile(string INIPath)
		{
			path = INIPath;
		}
		#endregion IniFile
		//====================================================
		//=== @END CostructorDECLARATION
		#endregion Constructors

		#region Methods (10)
		// Public Methods (6)

		//=== @START MethodDECLARATION
		//====================================================
		#region IniReadKeys(string section)
		//Read All Keys in a Secion
		public string[] IniReadKeys(string section)
		{
			// Starts at 4096 bytes and doubles until the whole key list fits.
			int myBuffer = 4096;

			while (true)
			{
				// Allocate in memory Byte buffer
				var myBytes = new byte[myBuffer];

				// Read properties from file to myBytes array
				var myChars = GetPrivateProfileString(section, 0, "", myBytes, myBuffer, this.path);
				// With a null key the call returns every key name in the section, each
				// NUL-terminated, then a closing NUL, and reports size-2 when truncated, so a
				// count below size-2 means the list is complete. E.g. keys a and b fill a\0b\0\0
				// and return 4; dropping the last character leaves a\0b, split into a and b. An
				// empty section returns 0 and yields one empty string. Bytes are decoded as ASCII.
				if (myChars < myBuffer - 2)
				{
					// reset array space
					// replace unessary char with empty string
					// and split into array space
					var returnValue = Encoding.ASCII.GetString(myBytes, 0, myChars - (myChars > 0 ? 1 : 0)).Split('\0');
					return returnValue;
				}
				else
				{
					// Enlarge buffer size times 2
					myBuffer *= 2;
				}
			}
		}
		#endregion IniReadKeys(string section)
		//====================================================
		#region IniReadSections()
		//======================================================================
		public string[] IniReadSections()
		{
			string sections = null;
			var numSections = 0;
			// Only lines whose first character is [ and last character is ] count, so indented
			// headers or headers with trailing spaces are skipped.
			using (var fileReader = new StreamReader(path, Encoding.Default))
			{
				string strLine;
				while ((strLine = fileReader.ReadLine()) != null)
				{
					//read each line of the file until reach to null
					//jump the empty line
					if (strLine == "") { continue; }
					//jump the comment line
					if (Convert.ToString(strLine[0]) != "[") { continue; }
					//read the section name if ends with ']'
					if (Convert.ToString(strLine[strLine.Length - 1]) != "]") { continue; }
					//remove the brackets inside the section name
					strLine = strLine.Substring(1, strLine.Length - 2);
					// Names are joined with commas and split once at the end; appending the first
					// name to null yields just that name.
					if (sections == null)
					{
						sections += strLine;
					}
					else { sections = sections + "," + strLine; }
					numSections++;
				}
			}

			// A file without any header line gives an empty array rather than null.
			if (sections == null)
			{
				return new string[0];
			}

			return sections.Split(',');
		}
		#endregion IniReadSections()
		//=====================================================
		#region Get_Int64(string sektion, string key)
		public Int64 Get_Int64(string sektion, string key)
		{
			try
			{
				// The value is parsed as hexadecimal, e.g. 1A gives 26; if parsing throws for any
				// reason, -1 is returned.
				return Convert.ToInt64(IniReadValue(sektion, key, ""), 16);
			}
			catch { }

			return -1;
		}
		#endregion Get_Int64(string sektion, string key)
		//=====================================================
		#region Get_Int32(string sektion, string key)
		public int Get_Int32(string sektion, string key)
		{
			try
			{
				// Same hexadecimal parse as Get_Int64 but limited to 32 bits; a value too large
				// for Int32 throws and so returns -1.
				return Convert.ToInt32(IniReadValue(sektion, key, ""), 16);
			}
			catch { }

			return -1;
		}
		#endregion Get_Int32(string sektion, string key)
		//====================================================
		#region IniReadValue(string Section,string Key)
		public string IniReadValue(string Section, string Key, string Default)
		{
			// Reads up to 64000 characters; an empty result, whether the key is missing or its
			// value is empty, returns Default instead.
			var temp = new StringBuilder(64000);
			GetPrivateProfileString(Section, Key, "", temp, 64000, path);

			if (temp.Length > 0)
			{
				return temp.ToString();
			}

			return Default;
		}
		#endregion IniReadValue(string Section,string Key)
		//====================================================
		#region IniWriteValue(string Section,string Key)
		public void IniWriteValue(string Section, string Key, string Value)
		{
			// Writes or replaces the value through kernel32; the returned status is discarded.
			WritePrivateProfileString(Section, Key, Value, path);
		}
		#endregion IniWriteValue(string Section,string Key)
		//====================================================
		// Private Methods (4)
		#region WritePrivateProfileString
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]

		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		#endregion WritePrivateProfileString
		//====================================================
		#region GetPrivateProfileString

		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName);
		#endregion GetPrivateProfileString
		//====================================================
		#region GetPrivateProfileString
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string Section, int Key, string Value,
		[MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
		#endregion GetPrivateProfileString
		//====================================================
		#region GetPrivateProfileString
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(int Section, string Key, string Value,
		[MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
		#endregion GetPrivateProfileString
		//====================================================
		//=====================================================
		//=== @END MethodDECLARATION
		#endregion Methods
	}
}
