/*
 * Static helpers for password hashing, symmetric string encryption and HMAC-SHA256 checks.
 * HashString runs PBKDF2 using the salt, iteration count, algorithm and output length carried by a
 * HashCreationParameters, and GenerateNewSalt supplies 16 random bytes for such salts.
 * EncryptStringAES and DecryptStringAES derive both the AES key and IV from the shared secret and
 * salt, so the two calls must be given the same pair. CalculateMAC hashes a string, while
 * VerifyFileHMAC checks a file whose first 32 bytes hold the expected tag.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace Cyritia.Main.Utility
{
    public static class Encryption
    {        
        /// <summary>
        /// Hash a string with specified parameters
        /// </summary>
        /// <param name="value"></param>
        /// <param name="hashCreationParameters"></param>
        /// <returns></returns>        
        public static string HashString(string value, HashCreationParameters hashCreationParameters)
        {            
            // Identical value, salt, iterations and algorithm always give identical output, which
            // is what lets a stored hash be compared; a ByteLength of 16 yields 24 Base64
            // characters.
            using (var r = new Rfc2898DeriveBytes(value, hashCreationParameters.Salt, hashCreationParameters.Iterations, hashCreationParameters.Algorithm))
            {                
                var hashed = r.GetBytes(hashCreationParameters.ByteLength);
                return Convert.ToBase64String(hashed);
            }
        }

        public static byte[] GenerateNewSalt()
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return salt;
        }

        public static string EncryptStringAES(string plainText, string sharedSecret, byte[] salt)
        {
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException("plainText");
            if (string.IsNullOrEmpty(sharedSecret))
                throw new ArgumentNullException("sharedSecret");

            string? outStr = null;
            Aes aesAlg = null;

            try
            {
                // Key and IV come from one PBKDF2 stream with 1000 SHA-1 iterations: the first
                // KeySize/8 bytes (32 for the default 256-bit AES key) form the key and the next
                // 16 the IV.
                var key = new Rfc2898DeriveBytes(sharedSecret, salt, 1000, HashAlgorithmName.SHA1);

                aesAlg = Aes.Create();
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    // The writer and crypto stream are disposed before ToArray, since disposal
                    // flushes the final padded block; the memory stream's contents stay readable
                    // after that.
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(plainText);
                    }

                    outStr = Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
            finally
            {
                if (aesAlg != null)
                    aesAlg.Clear();
            }
            
            return outStr;
        }

        public static bool IsPasswordLegacyCaseInsensitive(DataSet dsSalt)
        {
            // Only the first row of the first table is read; when the column is absent null is
            // passed in, and a null result becomes false.
            var tbl = dsSalt.Tables[0];
            bool isLegacyPwdCaseInsensitive = Util.CheckForNullableBool(tbl.Columns.Cast<DataColumn>().Any(c => c.ColumnName.Equals("IsPwdLegacyCaseInsensitive", StringComparison.OrdinalIgnoreCase)) ? tbl.Rows[0]["IsPwdLegacyCaseInsensitive"] : null) ?? false;            
            return isLegacyPwdCaseInsensitive;
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret, byte[] salt)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException("cipherText");
            if (string.IsNullOrEmpty(sharedSecret))
                throw new ArgumentNullException("sharedSecret");

            Aes aesAlg = null;
            string outStr = null;
            try
            {
                var key = new Rfc2898DeriveBytes(sharedSecret, salt, 1000, HashAlgorithmName.SHA1);                

                aesAlg = Aes.Create();
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // The input must be Base64 as produced by EncryptStringAES; a different secret or
                // salt normally fails during padding removal with a CryptographicException.
                byte[] cipher = Convert.FromBase64String(cipherText);

                using (var msDecrypt = new MemoryStream(cipher))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    outStr = srDecrypt.ReadToEnd();
                }
            }
            finally
            {
                if (aesAlg != null)
                    aesAlg.Clear();
            }            
            return outStr;
        }     

        // calcula el codigo de autenticacion de un mensaje
        public static string CalculateMAC(byte[] key, string source)
        {
            // The source is encoded as ASCII, so non-ASCII characters become '?' before hashing;
            // the result is 64 uppercase hex characters.
            Byte[] data1 = System.Text.Encoding.ASCII.GetBytes(source);
            string hash = "";
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                Byte[] data2 = hmac.ComputeHash(data1);
                hash = ByteToString(data2);
            }
            return hash;
        }
        // verifica que los ficheros no hayan sido modificados
        public static bool VerifyFileHMAC(byte[] key, string sourceFile)
        {
            bool notEqual = false;
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                // The file holds a 32-byte stored HMAC followed by the data; after the tag is
                // read, ComputeHash covers only the rest of the stream.
                byte[] originalHmac = new byte[hmac.HashSize / 8];

                using (FileStream fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                {
                    fs.Read(originalHmac, 0, originalHmac.Length);
                    byte[] computedHmac = hmac.ComputeHash(fs);

                    // compara el hmac calculado contra el hmac almacenado	
                    for (int i = 0; i < originalHmac.Length; i++)
                    {
                        // Every byte is compared without stopping early; any single difference
                        // makes the method return false.
                        if (computedHmac[i] != originalHmac[i])
                            notEqual = true;
                    }
                }
            }
            if (notEqual)
                return false;
            else
                return true;
        }
        // genera un string con un array de bytes mostrando los valores hexadecimales

        private static string ByteToString(byte[] buff)
        {
            string sbinary = "";
            for (int i = 0; i < buff.Length; i++)
            {
                // Two uppercase hex digits per byte, e.g. bytes 10 and 255 give "0AFF".
                sbinary += buff[i].ToString("X2"); /* hex format */
            }
            return sbinary;
        }
    }
}
