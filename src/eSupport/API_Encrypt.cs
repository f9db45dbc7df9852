using System;
using System.Text;
using System.Security.Cryptography;

namespace eSupport
{
	/// <summary>
	/// Encrypts a password for the "password 51:b:" line of an .rdp file.
	/// </summary>
	public class API_Encrypt
	{
		/// <summary>
		/// The password (UTF-16) encrypted for the current user with DPAPI, in hex.
		/// </summary>
		public static string EncryptPasswd ( string sPasswd )
		{
			byte[] bEncrypted = ProtectedData.Protect ( Encoding.Unicode.GetBytes ( sPasswd ), null, DataProtectionScope.CurrentUser );
			StringBuilder sb = new StringBuilder();
			foreach ( byte b in bEncrypted )
				sb.Append ( b.ToString ( "X2" ) );
			return sb.ToString();
		}
	}
}
