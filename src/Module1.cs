/*
 * Turns a string into another by XORing each character with an integer key, returning null instead
 * when the caller is in a different assembly than this one.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

internal class Module1
{
	[DllImport("kernel32.dll")]
	private static extern unsafe bool VirtualProtect(byte* p0, int p1, uint p2, ref uint p3);

	public static string SERT(string e, int n)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		string text = e;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			stringBuilder.Append((char)(c ^ n));
		}
		return stringBuilder.ToString();
	}
}
