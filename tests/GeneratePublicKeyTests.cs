using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Xunit;

public class GeneratePublicKeyTests
{
    [Fact]
    public void MainSavesKeyFilesOnDesktop()
    {
        string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(home, "Desktop"));
        // The test reads the key files from HOME/Desktop in a fresh temp directory.
        Environment.SetEnvironmentVariable("HOME", home);

        Assembly.Load("public_key_generator").EntryPoint.Invoke(null, new object[] { new string[0] });

        string xml = File.ReadAllText(Path.Combine(home, "Desktop", "keypublic.data"));
        using (RSA rsa = RSA.Create())
        {
            rsa.FromXmlString(xml);
            Assert.Equal(2048, rsa.KeySize);
            Assert.Equal(new byte[] { 0x01, 0x00, 0x01 }, rsa.ExportParameters(false).Exponent);
            // The XML element <D> holds the private exponent, so the public file must not contain
            // it.
            Assert.DoesNotContain("<D>", xml);

            byte[] data = { 1, 2, 3 };
            using (RSA privateKey = RSA.Create())
            {
                privateKey.FromXmlString(File.ReadAllText(Path.Combine(home, "Desktop", "keyprivate.data")));
                // A round trip through both files shows they hold halves of the same key pair.
                Assert.Equal(data, privateKey.Decrypt(rsa.Encrypt(data, RSAEncryptionPadding.OaepSHA256), RSAEncryptionPadding.OaepSHA256));
            }
        }
    }
}
