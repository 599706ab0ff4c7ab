/*
 * Character-wise XOR helpers: SERT applies one integer key to every character, and the other two
 * cycle through a string key; applying the same key twice restores the input.
 */
using System.Text;
using System.Reflection;

internal class Module1
{
	public static string SERT(string value, int key)
	{
		// Calls from another assembly get null instead of a result.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder builder = new StringBuilder();
		string source = value;
		for (int index = 0; index < source.Length; index++)
		{
			char current = source[index];
			builder.Append((char)(current ^ key));
		}
		return builder.ToString();
	}

	public static string XorWithKey(string text, string key)
	{
		StringBuilder builder = new StringBuilder();
		for (int index = 0; index < text.Length; index++)
		{
			char current = text[index];
			// Key characters cycle, so index 5 with a 3-character key uses key[2].
			uint keyChar = key[index % key.Length];
			builder.Append((char)(current ^ keyChar));
		}
		return builder.ToString();
	}

	public static string XorWithKeyAlternate(string text, string key)
	{
		StringBuilder builder = new StringBuilder();
		for (int index = 0; index < text.Length; index++)
		{
			char current = text[index];
			uint keyChar = key[index % key.Length];
			builder.Append((char)(current ^ keyChar));
		}
		return builder.ToString();
	}
}
