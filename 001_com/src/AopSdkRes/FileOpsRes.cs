using System.IO;
using System.IO.Compression;
using System.Text;

namespace AopSdkRes
{
    /// <summary>
    /// 把资源写成文件、解压
    /// </summary>
    public static class FileOpsRes
    {
        /// <summary>
        /// 把内容写到 path；keepExisting 为 true 时已有的文件保持不动
        /// </summary>
        public static void ExistsOrSave(string path, byte[] content, bool keepExisting)
        {
            // When keepExisting is set, an existing file is left untouched even if its content
            // differs.
            if (keepExisting && File.Exists(path)) return;
            string dir = Path.GetDirectoryName(path);
            // A bare file name gives "" here, and CreateDirectory("") would throw, so such files
            // are written to the current directory.
            if (dir != "") Directory.CreateDirectory(dir);
            // A null content writes an empty file. Any existing file is overwritten.
            File.WriteAllBytes(path, content ?? new byte[0]);
        }

        public static void ExistsOrSave(string path, string content, bool keepExisting)
        {
            ExistsOrSave(path, Encoding.UTF8.GetBytes(content ?? ""), keepExisting);
        }

        /// <summary>
        /// 解压到压缩包所在的目录，覆盖已有的文件
        /// </summary>
        public static void UnZip(string zipPath)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(zipPath));
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string file = Path.Combine(dir, entry.FullName);
                    // Entries with an empty Name are directory entries, so they only create the
                    // folder.
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(file);
                        continue;
                    }
                    // The parent is created for each file, because an archive may list a file
                    // without a separate entry for its folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    entry.ExtractToFile(file, true);
                }
            }
        }
    }
}
