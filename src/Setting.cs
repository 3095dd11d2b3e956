/*
 * Keeps a URL, a machine key and a registration code, saving and loading them as XML through
 * XmlSerializer. verify and getIntertURL both pass reg_code through RSA.Decrypt on every call, one
 * to compare it with the stored machine key and one to append it to a URL.
 */
using System.Xml.Serialization;
using System.IO;


namespace DynamicIP
{
    public class Setting
    {
        public string url { get; set; }
        public string reg_machineKey { get; set; }
        public string reg_code { get; set; }

        public bool verify()
        {
            string regMachineKey = RSA.Decrypt(this.reg_code);
            // If both sides are null, the comparison still returns true.
            return this.reg_machineKey == regMachineKey;
        }

        public string getIntertURL(string urlReal)
        {
            string regMachineKey = RSA.Decrypt(this.reg_code);
            // The decrypted value is not URL-escaped before it goes into the query string.
            return string.Format("{0}?VerifyCode={1}", urlReal, regMachineKey);
        }
        public bool toFile(string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Setting));
            // FileMode.Create truncates an existing file.
            Stream sm = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
            xs.Serialize(sm, this);
            sm.Close();
            return true;
        }

        public static Setting fromFile(string filename)
        {
            Setting setting = new Setting();
            // A missing file gives a Setting with every property null, not an exception.
            if (File.Exists(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Setting));
                using Stream sm = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                setting = (Setting)xs.Deserialize(sm);
                sm.Close();
            }
            return setting;
        }
    }
}
