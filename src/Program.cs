/*
 * XORs each character of a string with an integer key, so repeating the call with that key
 * restores the text.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string text, int key)
	{
		// Callers from another assembly get null.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		int num = 0;
		while (num < text.Length)
		{
			char c = text[num];
			stringBuilder.Append((char)((int)c ^ key));
			num++;
		}
		return stringBuilder.ToString();
	}
}
