using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Solrevex.Tests
{
    /// <summary>
    /// Writes an update.xml as AutoUpdate's Update.fileDcryption reads it: the AutoUpdater element
    /// replaced by an xmlenc EncryptedData (AES-256-CBC, key = Unicode bytes of "PLACEHOLDER_KEY1",
    /// IV in front of the cipher text, as EncryptedXml writes it). Also builds the committed stand-in
    /// data: mcs -d:UPDATE_DATA_TOOL -out:/tmp/ud.exe tests/Solrevex.Tests/UpdateData.cs && mono /tmp/ud.exe
    /// </summary>
    public static class UpdateData
    {
        public static string Xml(string url, string version, string[] files, string[] dirs, string[] delFiles, string[] delDirs)
        {
            return "<AutoUpdater><URLAddres URL=\"" + url + "\" /><UdpateInfo><Version Num=\"" + version + "\" /></UdpateInfo>"
                + List("UpdateFileList", "UpdateFile", files) + List("LocalDirList", "LocalFile", dirs)
                + List("DelFileList", "DelFile", delFiles) + List("DelFilesDirList", "DelFilesDir", delDirs)
                + "<KillApp /><RestartApp /></AutoUpdater>";
        }

        static string List(string list, string item, string[] names)
        {
            var s = new StringBuilder("<" + list + ">");
            foreach (var n in names) s.Append("<" + item + " FileName=\"" + n + "\" />");
            return s.Append("</" + list + ">").ToString();
        }

        public static void Write(string path, string xml)
        {
            using (var aes = new RijndaelManaged())
            {
                aes.Key = Encoding.Unicode.GetBytes("PLACEHOLDER_KEY1");
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(xml), cipher;
                using (var enc = aes.CreateEncryptor()) cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                var all = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(all, 0);
                cipher.CopyTo(all, aes.IV.Length);
                File.WriteAllText(path, "<EncryptedData Type=\"http://www.w3.org/2001/04/xmlenc#Element\" xmlns=\"http://www.w3.org/2001/04/xmlenc#\">"
                    + "<EncryptionMethod Algorithm=\"http://www.w3.org/2001/04/xmlenc#aes256-cbc\" /><CipherData><CipherValue>"
                    + Convert.ToBase64String(all) + "</CipherValue></CipherData></EncryptedData>\n");
            }
        }

        /// <summary>The stand-in pair: server folder (newer version, its files) and client folder (older version, its folders).</summary>
        public static void Stubs(string server, string client, string url, string newVersion = "1.0.2", string oldVersion = "1.0.1")
        {
            string[] files = { "nodes.json", "notice.txt" }, dirs = { "config", "data" }, del = { "old.log" }, delDirs = { "logs" };
            Write(Path.Combine(server, "update.xml"), Xml(url, newVersion, files, dirs, del, delDirs));
            File.WriteAllText(Path.Combine(server, "nodes.json"), "{\"nodes\":[{\"name\":\"local\",\"ip\":\"127.0.0.1\"}],\"version\":\"1.0.2\"}\n");
            File.WriteAllText(Path.Combine(server, "notice.txt"), "Solrevex 1.0.2\n");
            Write(Path.Combine(client, "update.xml"), Xml(url, oldVersion, files, dirs, del, delDirs));
            Directory.CreateDirectory(Path.Combine(client, "config"));
            Directory.CreateDirectory(Path.Combine(client, "logs"));
            File.WriteAllText(Path.Combine(client, "config", "nodes.json"), "{\"nodes\":[],\"version\":\"1.0.1\"}\n");
            File.WriteAllText(Path.Combine(client, "logs", "old.log"), "log of 1.0.1\n");
        }

#if UPDATE_DATA_TOOL
        static void Main()
        {
            Stubs("stubs/UpdateServer", "stubs/UpdateClient", "http://127.0.0.1:18081");
        }
#endif
    }
}
