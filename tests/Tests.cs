using System;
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
            Assert.Throws<CryptographicException>(() => DesEncryption.Decrypt("AAAAAAAAAAA="));
        }
    }
}
