/*
 * Reads an INI file through the Windows GetPrivateProfileString call, growing the result buffer
 * and retrying until the call returns less than a full buffer.
 */
namespace bravator.Helpers {
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	public class IniFileName {
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName);
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(int Section, string Key, string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);

		public string path;

		public IniFileName(string INIPath) {
			path = INIPath;
		}

		public string[] GetSectionNames() {
			int MAX_BUFFER = 500;
			while (true) {
				byte[] buffer = new byte[MAX_BUFFER];
				// Passing a null section (0) with an empty key asks for every section name, packed
				// into the buffer as null-separated strings.
				int bytesReturned = GetPrivateProfileString(0, "", "", buffer, MAX_BUFFER, path);
				// A return of MAX_BUFFER - 2 means the names were cut off, so the size doubles
				// (500, then 1000) and the loop reads again.
				if (bytesReturned < (MAX_BUFFER - 2)) {
					string @string = Encoding.ASCII.GetString(buffer, 0, bytesReturned - ((bytesReturned > 0) ? 1 : 0)); //bytesReturned points to a null terminator
					return @string.Split(new char[] { '\0' });
				}
				else
					MAX_BUFFER *= 2;
			}
		}

		public string GetEntryValue(string section, string entry) {
			int MAX_BUFFER = 250;
			while (true) {
				StringBuilder result = new StringBuilder(MAX_BUFFER);
				int returned = GetPrivateProfileString(section, entry, "", result, MAX_BUFFER, path);
				// A return of MAX_BUFFER - 1 means the value was cut off, so the capacity doubles
				// and the read repeats; a missing entry gives the empty default.
				if (returned < (MAX_BUFFER - 1))
					return result.ToString();
				else
					MAX_BUFFER *= 2;
			}
		}
	}
}
