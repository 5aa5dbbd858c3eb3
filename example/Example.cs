/*
 * Joins the command-line arguments with spaces, encrypts them, prints the Base64 ciphertext, then
 * prints it decrypted.
 */
using System;

namespace DesEncryption
{
    public class Example
    {
        public static void Main(string[] args)
        {
            string encrypted = DesEncryption.Encrypt(string.Join(" ", args));
            Console.WriteLine(encrypted);
            Console.WriteLine(DesEncryption.Decrypt(encrypted));
        }
    }
}
