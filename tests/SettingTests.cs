/*
 * Tests saving and loading Setting files, including overwriting with a shorter file, malformed
 * content and a missing file, and that registration codes are refused.
 */
using System.IO;
using System.Security.Cryptography;
using Xunit;

namespace DynamicIP
{
    public class SettingTests
    {
        [Fact]
        public void SavesAndLoads()
        {
            string file = Path.GetTempFileName();
            new Setting { url = "http://127.0.0.1:8080/a-much-longer-url", reg_machineKey = "long key", reg_code = "long code" }.toFile(file);
            // The shorter save must fully replace the longer one; the null reg_machineKey
            // afterwards shows that no field carries over.
            new Setting { url = "http://127.0.0.1/ip", reg_code = "code" }.toFile(file);
            Setting loaded = Setting.fromFile(file);
            Assert.Equal("http://127.0.0.1/ip", loaded.url);
            Assert.Null(loaded.reg_machineKey);
            Assert.Equal("code", loaded.reg_code);
            // An unclosed root element makes fromFile throw InvalidOperationException.
            File.WriteAllText(file, "<Setting>");
            Assert.Throws<System.InvalidOperationException>(() => Setting.fromFile(file));
            // Saving and then deleting ensures the path is missing, so fromFile returns a Setting
            // with all fields null.
            new Setting().toFile(file);
            File.Delete(file);
            Setting missing = Setting.fromFile(file);
            Assert.Null(missing.url);
            Assert.Null(missing.reg_machineKey);
            Assert.Null(missing.reg_code);
        }

        [Fact]
        public void RefusesRegistrationCodes()
        {
            Setting setting = new Setting { reg_machineKey = "key", reg_code = "a2V5" };
            // Both calls throw for this code, which is why Example.cs treats
            // CryptographicException as not registered.
            Assert.Throws<CryptographicException>(() => setting.verify());
            Assert.Throws<CryptographicException>(() => setting.getIntertURL("http://127.0.0.1/ip"));
        }
    }
}
