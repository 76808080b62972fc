/*
 * Checks that a key's last two characters are a checksum of the rest of the key.
 */
using System;

namespace KeyChecker
{
	public class CKeyChecker
	{
		private int[] MASKS = new int[] {0x0080,0x0040,0x0020,0x0010,0x0008,0x0004,0x0002,0x0001}; 
		private string[] chars = new string[] 
			{"A","B","C","D","E","F","G","H","J","K","M","P","Q","R","T","W","X","Y",
			"3","4","6","7","8","9"};

		private const int LEN_SUM = 2;

		private const int MASK_ALL = 0xFF;

		public CKeyChecker()
		{
		}

		public bool CheckKeySum(string aKey)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider csp = 
				new System.Security.Cryptography.MD5CryptoServiceProvider();
			byte[] bytesForHash = System.Text.Encoding.UTF8.GetBytes(
				aKey.Substring(0, aKey.Length-LEN_SUM));
			byte[] bytesHashed = csp.ComputeHash(bytesForHash);

			// Builds a 9-bit value (0–511) from all of hash byte 0 shifted left one place plus the
			// top bit of byte 1; bytes 0x05 and 0x80 give 11.
			int crc = ((bytesHashed[0] & MASK_ALL) << 1) 
				| ( (bytesHashed[1] & MASKS[0]) >> 7);

			return getStringVal(crc).Equals(
				aKey.Substring(aKey.Length-LEN_SUM, LEN_SUM));
		}

		/// <summary>
		/// Encodes val in base 24 as two characters; 11 gives "A" then "P" ("AP"). The first index
		/// is at most 511/24 = 21, so it stays inside the 24-entry table.
		/// </summary>
		private string getStringVal(int val)
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();

			str.Append(chars[val / chars.Length]);
			str.Append(chars[val % chars.Length]);

			return str.ToString();
		}
	}
}
