/*
 * Checks DesEncryption against fixed Base64 ciphertexts, a decryption back to the original text,
 * and the exceptions raised for malformed input.
 */
using System;
using System.Reflection;
using System.Runtime.Loader;
using System.Security.Cryptography;
using Xunit;

namespace DesEncryption
{
    public class Tests
    {
        [Fact]
        public void EncryptMatchesOpenSsl()
        {
            Assert.Equal("mofovhEc7rFEN3OUtEcdnA==", DesEncryption.Encrypt("Hello, 世界"));
            Environment.SetEnvironmentVariable("DES_KEY", "12345678");
            // A fresh collectible load context gives a separate DesEncryption type, first used
            // only after DES_KEY is set.
            Assembly copy = new AssemblyLoadContext(null, true).LoadFromAssemblyPath(typeof(DesEncryption).Assembly.Location);
            object encrypted = copy.GetType("DesEncryption.DesEncryption").GetMethod("Encrypt").Invoke(null, new object[] { "Hello, 世界" });
            // Clearing the variable stops the changed key from reaching other tests in the
            // process.
            Environment.SetEnvironmentVariable("DES_KEY", null);
            Assert.Equal("fh5B6V0oH2k6Qg5aQzwlIQ==", encrypted);
        }

        [Fact]
        public void DecryptReadsBothBlocks()
        {
            Assert.Equal("Hello, 世界", DesEncryption.Decrypt("mofovhEc7rFEN3OUtEcdnA=="));
        }

        [Fact]
        public void DecryptRejectsBadInput()
        {
            Assert.Throws<FormatException>(() => DesEncryption.Decrypt("not base64!"));
            // This input is valid Base64, so the exception comes from decryption, not decoding.
            Assert.Throws<CryptographicException>(() => DesEncryption.Decrypt("AAAAAAAAAAA="));
        }
    }
}
