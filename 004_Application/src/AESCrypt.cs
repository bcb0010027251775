/*
 * Encrypts and decrypts strings with AES in CBC mode with PKCS7 padding, turning UTF-8 text into
 * Base64 ciphertext and back. Both directions build the key and IV the same way from the shared
 * Constants.EncyrptionKey, so text from Encrypt can only be decrypted with that same constant. Any
 * exception is caught, written to debug output and turned into an empty string. A separate method
 * turns an id, with a salt, into a 32-character MD5 hex string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using Domain;

namespace Application
{
    public static class AESCrypt
    {
        /// <summary>
        /// Even an empty input produces one 16-byte padding block (24 Base64 characters), so an
        /// empty result means an exception was caught, for example a null data argument.
        /// </summary>
        public static string Encrypt(string data)
        {
            string encryptedString = "";
            try
            {
                AesManaged aes = new AesManaged
                {
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = GetGenerateKey(Constants.EncyrptionKey),
                    IV = GetGenerateIV(Constants.EncyrptionKey)
                };

                ICryptoTransform CryptoTransform = aes.CreateEncryptor();
                Byte[] originalBytes = UTF8Encoding.UTF8.GetBytes(data);
                // PKCS7 pads up to the next multiple of 16 bytes, even when the input is already a
                // multiple. For example, 20 UTF-8 bytes become 32 cipher bytes, which is 44 Base64
                // characters.
                encryptedString = Convert.ToBase64String(CryptoTransform.TransformFinalBlock(originalBytes, 0, originalBytes.Length));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception when encrypting ->" + ex.Message);
            }
            return encryptedString;
        }
        /// <summary>
        /// Reverses Encrypt. Invalid Base64, a ciphertext length that is not a multiple of 16, or
        /// bad padding all throw, and the caller then gets an empty string.
        /// </summary>
        public static string Decrypt(string textToDecrypt)
        {
            string txtToReturn = "";
            try
            {
                AesManaged aes = new AesManaged
                {
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = GetGenerateKey(Constants.EncyrptionKey),
                    IV = GetGenerateIV(Constants.EncyrptionKey)
                };
                Byte[] encryptedBytes = Convert.FromBase64String(textToDecrypt);
                ICryptoTransform CryptoTransform = aes.CreateDecryptor();
                byte[] textByteArr = CryptoTransform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                txtToReturn = UTF8Encoding.UTF8.GetString(textByteArr);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception when decrypting ->" + ex.Message);
            }
            return txtToReturn;
        }
        /// <summary>
        /// Prefixes the salt to the id and hashes the UTF-8 bytes. The 16-byte digest always
        /// becomes 32 lowercase hex characters.
        /// </summary>
        public static string GetEncryptionKey(string id)
        {
            var salt = "SALT_PLACEHOLDER";
            var str = salt + id;
            MD5 md5Hasher = MD5.Create();
            var data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(str));
            var sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits with a leading zero, so byte
                // 10 becomes "0a".
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        /// <summary>
        /// Copies at most 32 UTF-8 bytes of the password. Shorter input leaves the remaining bytes
        /// zero, and longer input is cut off. A 10-byte password fills bytes 0–9, and bytes 10–31
        /// stay zero.
        /// </summary>
        private static byte[] GetGenerateKey(string password)
        {
            var passwordByte = UTF8Encoding.UTF8.GetBytes(password);
            var keyByte = new byte[32];
            var len = passwordByte.Length;
            if (len > keyByte.Length)
            {
                len = keyByte.Length;
            }
            Array.Copy(passwordByte, keyByte, len);
            return keyByte;
        }

        /// <summary>
        /// Uses the same copy rule with 16 bytes, so the IV always equals the first 16 bytes of the
        /// key built from the same password.
        /// </summary>
        private static byte[] GetGenerateIV(string password)
        {
            var passwordByte = UTF8Encoding.UTF8.GetBytes(password);
            var keyByte = new byte[16];
            var len = passwordByte.Length;
            if (len > keyByte.Length)
            {
                len = keyByte.Length;
            }
            Array.Copy(passwordByte, keyByte, len);
            return keyByte;
        }
    }
}
