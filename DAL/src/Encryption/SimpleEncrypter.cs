/*
 * Transforms a string by XORing each character with a shared key; because XOR undoes itself,
 * Encrypt and Decrypt run the same routine and applying it twice returns the original text.
 */
using System.Text;

namespace DAL.Encryption
{
	public class SimpleEncrypter
	{
		public static int key = 129;

		public static string Encrypt(string text)
		{
			return EncryptDecrypt(text);
		}

		public static string Decrypt(string text)
		{
			return EncryptDecrypt(text);
		}

		private static string EncryptDecrypt(string textToEncrypt)
		{
			StringBuilder inSb = new StringBuilder(textToEncrypt);
			StringBuilder outSb = new StringBuilder(textToEncrypt.Length);
			char c;
			for (int i = 0; i < textToEncrypt.Length; i++)
			{
				c = inSb[i];
				c = (char)(c ^ key);
				outSb.Append(c);
			}
			return outSb.ToString();
		}
	}
}
