// Stands in for the TelteRo.Util library: TripleDES (ECB, PKCS7) with the base64 key of appSetting TripleDESKey.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
namespace TelteRo.Util
{
	public static class Product
	{
		public static string EncryptTripleDES(string text)
		{
			return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(text), true));
		}

		public static string DecryptTripleDES(string text)
		{
			return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(text), false));
		}

		private static byte[] Transform(byte[] data, bool encrypt)
		{
			using(TripleDES des = TripleDES.Create())
			{
				des.Key = Convert.FromBase64String(ConfigurationManager.AppSettings["TripleDESKey"]);
				des.Mode = CipherMode.ECB;
				des.Padding = PaddingMode.PKCS7;
				ICryptoTransform transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor();
				return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}
	}
}
