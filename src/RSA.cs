using System.Security.Cryptography;
using System.Text;

namespace DynamicIP
{
    /// <summary>
    /// Turns a registration code back into its machine key with the publisher's private key. That
    /// key is not part of this source, so every code is refused with a CryptographicException;
    /// it never returns null or "", which Setting.verify() would take for an empty machine key.
    /// </summary>
    public class RSA
    {
        private static string privateKey = "";

        public static string Decrypt(string content)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            byte[] data = rsa.Decrypt(System.Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(data);
        }
    }
}
