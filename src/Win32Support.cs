using System.Runtime.InteropServices;
using System.Text;

namespace dortefen
{
	/// <summary>
	/// kernel32 calls used to hand cabarc 8.3 short paths.
	/// </summary>
	public class Win32Support
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);
	}
}
