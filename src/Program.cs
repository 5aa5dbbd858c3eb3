/*
 * Converts text to Base64 DES ciphertext and back, using one key read from the DES_KEY environment
 * variable. Encrypt and Decrypt set the provider identically, so only this class with the same key
 * reverses its output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DesEncryption
{
    public class DesEncryption
    {
        /// <summary>
        /// Read once when the type initializes, so changing the variable later has no effect.
        /// </summary>
        private static byte[] DESKey = Encoding.UTF8.GetBytes(Environment.GetEnvironmentVariable("DES_KEY") ?? "CHANGEME"); // 密钥必须是8个字节

        public static string Encrypt(string plainText)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = DESKey;
                des.IV = DESKey;
                des.Mode = CipherMode.CBC; // 加密模式，可根据需要调整
                des.Padding = PaddingMode.PKCS7; // 填充模式，可根据需要调整

                using (MemoryStream ms = new MemoryStream())
                {
                    CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);

                    cs.Write(plainBytes, 0, plainBytes.Length);
                    // Writes the final PKCS7-padded block; without it ms lacks the last block.
                    // Five input bytes become one 8-byte block, 12 Base64 characters.
                    cs.FlushFinalBlock();

                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string encryptedText)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = DESKey;
                des.IV = DESKey;
                des.Mode = CipherMode.CBC; // 解密模式，应与加密模式匹配
                des.Padding = PaddingMode.PKCS7; // 填充模式，应与加密模式匹配

                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(encryptedText)))
                {
                    CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read);
                    // PKCS7 adds at least one byte, so 16 ciphertext bytes give at most 15
                    // plaintext bytes.
                    byte[] plainBytes = new byte[ms.Length];

                    int totalRead = 0;
                    int read;
                    while (totalRead < plainBytes.Length && (read = cs.Read(plainBytes, totalRead, plainBytes.Length - totalRead)) > 0)
                    {
                        totalRead += read;
                    }

                    // totalRead trims the buffer's unused tail.
                    return Encoding.UTF8.GetString(plainBytes, 0, totalRead);
                }
            }
        }
    }
}
