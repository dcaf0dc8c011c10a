/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, carrying the ciphertext as Base64 text.
 * Both methods derive a 256-bit key from the pass phrase with PasswordDeriveBytes and use the
 * constant initVector, so Decrypt only recovers text produced by Encrypt with the same pass
 * phrase.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Cyritia.Main.Utility;

public static class StringCipher
{
    // This constant is used to determine the keysize of the encryption algorithm in bits.
    // We divide this by 8 within the code below to get the equivalent number of bytes.
    private const string initVector = "IV_PLACEHOLDER16";

    /// <summary>
    /// Key length in bits; keysize / 8 gives the 32 key bytes requested from the key derivation.
    /// </summary>
    private const int keysize = 256;

#pragma warning disable CA1416
    [Obsolete]
    public static string Encrypt(string plainText, string passPhrase)
    {
                
        // The IV bytes come from a constant and must come to 16 bytes, the default Rijndael block
        // size; with a fixed IV and key, the same text and pass phrase always produce the same
        // output.
        var initVectorBytes = Encoding.UTF8.GetBytes(initVector);
        var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
        var password = new PasswordDeriveBytes(passPhrase, null);
        var keyBytes = password.GetBytes(keysize / 8);
        var symmetricKey = new RijndaelManaged();
        symmetricKey.Mode = CipherMode.CBC;
        var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
        var memoryStream = new MemoryStream();
        var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
        // FlushFinalBlock writes the final padded block, so the ciphertext length is a multiple of
        // 16 bytes.
        cryptoStream.FlushFinalBlock();
        var cipherTextBytes = memoryStream.ToArray();
        memoryStream.Close();
        cryptoStream.Close();
		var testarray = Convert.FromBase64String(Convert.ToBase64String(cipherTextBytes));
        return Convert.ToBase64String(cipherTextBytes);
    }

    [Obsolete]
    public static string Decrypt(string cipherText, string passPhrase)
    {
		var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
		var cipherTextBytes = Convert.FromBase64String(cipherText);
		var password = new PasswordDeriveBytes(passPhrase, null);
		var keyBytes = password.GetBytes(keysize / 8);
		var symmetricKey = new RijndaelManaged();
		symmetricKey.Mode = CipherMode.CBC;
		var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
		var memoryStream = new MemoryStream(cipherTextBytes);
		var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
		// Plaintext is never longer than the ciphertext, so a buffer of that size suffices; Read
		// is looped because a CryptoStream can return fewer bytes than asked, and
		// decryptedByteCount excludes the removed padding.
		var plainTextBytes = new byte[cipherTextBytes.Length];
		var decryptedByteCount = 0;
		int read;
		while ((read = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0) decryptedByteCount += read;
		memoryStream.Close();
		cryptoStream.Close();
		return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
    }
#pragma warning restore CA1416
}
