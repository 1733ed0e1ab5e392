// Replacement for the EncryptedPlayerPrefs plug-in, which is not on this machine. Each int is kept
// in PlayerPrefs under a hashed key, AES-encrypted together with its key, and read back as
// stored; a value altered or moved outside this class reads as the default.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	static readonly byte[] secret = SHA256.HashData (Encoding.UTF8.GetBytes ("EncryptedPlayerPrefs"));

	static string StoredKey (string key)
	{
		return Convert.ToHexString (SHA256.HashData (Encoding.UTF8.GetBytes (key)));
	}

	public static void SetInt (string key, int value)
	{
		using (Aes aes = Aes.Create ()) {
			aes.Key = secret;
			byte[] plain = Encoding.UTF8.GetBytes (key + "|" + value);
			PlayerPrefs.SetString (StoredKey (key), Convert.ToBase64String (aes.EncryptCbc (plain, new byte[16])));
		}
	}

	public static int GetInt (string key, int defaultValue = 0)
	{
		string stored = PlayerPrefs.GetString (StoredKey (key), null);
		if (stored == null)
			return defaultValue;
		try {
			using (Aes aes = Aes.Create ()) {
				aes.Key = secret;
				string plain = Encoding.UTF8.GetString (aes.DecryptCbc (Convert.FromBase64String (stored), new byte[16]));
				int value;
				if (plain.StartsWith (key + "|") && int.TryParse (plain.Substring (key.Length + 1), out value))
					return value;
			}
		} catch (FormatException) {
		} catch (CryptographicException) {
		}
		return defaultValue;
	}
}
