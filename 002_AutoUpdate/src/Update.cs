/*
 * Drives one update run on worker threads. It backs up the local update.xml, reads the download
 * base URL from it, fetches the server's update.xml into a temp folder, and ends the process
 * unless the server version is newer. It then reads file, folder and process lists from the
 * downloaded manifest, downloads each file into temp one at a time, kills the listed processes,
 * deletes the listed files, moves the downloaded files and folders into the application directory,
 * restarts the listed programs, and exits. Both manifests are XML with an EncryptedData element,
 * decrypted in memory with a fixed Rijndael key. When a download or folder move fails, the local
 * update.xml is restored from the backup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security;
using System.Threading;
using System.Net;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using System.Security.Cryptography;

namespace AutoUpdate
{
    public class Update
    {
        public string mac = "";
        public string ip = "";
        public string UpdateTime = " ";
        /// <summary>
        /// Copied from the static Form1.form when Update is constructed, so Form1's constructor
        /// must already have run.
        /// </summary>
        public Form1 form = Form1.form;
        private WebHeaderCollection requestHeaders;
        private WebHeaderCollection responseHeaders;
        //升级文件所在URL
        public static string URLAddress;
        public static string NewVersion;
        /// <summary>
        /// UpdateFiles and LocalFiles are paired by position: BatchDownload moves a downloaded
        /// UpdateFiles[j] into the folder LocalFiles[j].
        /// </summary>
        public string[] UpdateFiles;//升级文件列表
        public string[] LocalFiles;//下载到本地文件列表
        public string[] DelFiles;//要删除文件列表
        public string[] DelFileDir;//要删除文件所在文件夹列表
        public string[] KillAppList;//要结束进程的名称数组
        public string[] AppList;//要重启进程的名称数组
        /// <summary>
        /// DownloadFile increments this after each completed file, including update.xml itself.
        /// </summary>
        public int curUpdateFilesNum = 0;//当前正在升级的文件序号
        /// <summary>
        /// Set by Close and checked by DownloadFile between 1024-byte chunks.
        /// </summary>
        private bool isStop;
        private Thread thread;
        /// <summary>
        /// BatchDownload sets this to true before each file and waits while it stays true;
        /// DownloadFile clears it when the file is done.
        /// </summary>
        public bool BoolDownload = true;
        /// <summary>
        /// Fraction from 0 to 1 of the current file written so far, counting bytes kept from
        /// earlier attempts.
        /// </summary>
        public float progress { get; private set; }
        private const int ReadWriteTimeOut = 2000;
        private const int TimeOutWait = 5000;

        /// <summary>
        /// 初始化更新
        /// </summary>
        public void BegUpdate()
        {
            // The backup must exist before anything that restores from update_Backup.xml. A
            // missing update.xml, or a backup left by an earlier run, makes File.Copy throw, and
            // BackupUpdate swallows that.
            BackupUpdate();
            PreDown();
            // Reads the URL attribute of AutoUpdater/URLAddres from the local, decrypted manifest.
            URLAddress = ReadXml(System.Windows.Forms.Application.StartupPath + @"\update.xml", "AutoUpdater/URLAddres", "URL");
            // DownloadFile catches its own exceptions, restores update.xml from the backup and
            // exits, so a failed manifest download ends the run here.
            DownloadXml("update.xml");
            // CompareVersion returns only when the server version is newer; in every other case it
            // ends the process.
            CompareVersion();
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Text = "有文件需要更新"; });
            // BegUpdate's thread ends once this starts; the list loading and the downloads
            // continue on new threads.
            Thread thread = new Thread(BeginUpdate);
            thread.Start();
        }
        /// <summary>
        /// 开始更新
        /// </summary>
        public void BeginUpdate()
        {
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Text = "正在更新文件......"; });
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Refresh(); });
            form.Invoke((MethodInvoker)delegate { form.btnCancel.Enabled = true; });
            ArrayList list1 = GetFileList("AutoUpdater/UpdateFileList/UpdateFile", "FileName");//更新文件列表.
            UpdateFiles = new string[list1.Count];
            list1.CopyTo(UpdateFiles);
            ArrayList list2 = GetFileList("AutoUpdater/LocalDirList/LocalFile", "FileName");//本地文件列表.
            LocalFiles = new string[list2.Count];
            list2.CopyTo(LocalFiles);
            ArrayList list3 = GetFileList("AutoUpdater/DelFileList/DelFile", "FileName");//删除文件列表.
            DelFiles = new string[list3.Count];
            list3.CopyTo(DelFiles);
            ArrayList list4 = GetFileList("AutoUpdater/DelFilesDirList/DelFilesDir", "FileName");//删除文件夹内文件列表.
            DelFileDir = new string[list4.Count];
            list4.CopyTo(DelFileDir);
            ArrayList list5 = GetFileList("AutoUpdater/KillApp/Application", "AppName");//要结束进程名称.
            KillAppList = new string[list5.Count];
            list5.CopyTo(KillAppList);
            ArrayList list6 = GetFileList("AutoUpdater/RestartApp/App", "AppName");//要重启的进程名称.
            AppList = new string[list6.Count];
            list6.CopyTo(AppList);
            //检测配置文件中的目录是否存在
            for (int i = 0; i < LocalFiles.Length; i++)
            {
                // Folder names are relative to the application directory, so each target of a
                // later move exists before any file is moved into it.
                if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[i]))
                {
                    Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[i]);
                }
            }
            Thread thread1 = new Thread(BatchDownload);//批量下载（主程序）.
            thread1.Start();
        }


        /// <summary>
        /// 预下载
        /// </summary>
        private void PreDown()
        {
            // temp is the staging folder for the manifest and all downloads; BatchDownload moves
            // its contents out at the end.
            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\temp"))
            {
                Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\temp");
            }
        }

        /// <summary>
        /// 下载更新列表XML文件
        /// </summary>
        /// <param name="Name"></param>
        private void DownloadXml(string Name)
        {
            // DownloadFile resumes from the length of an existing file, so a leftover copy is
            // removed to force a fresh download. The attribute is reset first because File.Delete
            // refuses read-only files.
            if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\temp\" + Name))
            {
                FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\temp\" + Name);
                TempFile.Attributes = FileAttributes.Normal;
                File.Delete(System.Windows.Forms.Application.StartupPath + @"\temp\" + Name);
            }
            try
            {
                DownloadFile(System.Windows.Forms.Application.StartupPath + @"\temp", "update.xml", ThreadPriority.Normal);
            }
            catch (WebException e)
            {
                MessageBox.Show(e.Message, "Error");
                return;
            }
        }


        /// <summary>
        /// 读取加密的xml文件 
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="NodeName"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        private string ReadXml(string Path, string NodeName, string Name)
        {
            string ReadXmlText = "";
            if (!File.Exists(Path))
            {
                return ReadXmlText;
            }
            else
            {
                // Decryption happens only in memory; the file on disk stays encrypted.
                XmlDocument doc = fileDcryption(Path);
            
                // The path is absolute from the root; a missing node or attribute throws
                // NullReferenceException.
                XmlNode xmlNode = doc.SelectSingleNode(NodeName);
                ReadXmlText = xmlNode.Attributes[Name].Value;
                return ReadXmlText;
            }
        }
        /// <summary>
        /// 版本比较
        /// </summary>
        private void CompareVersion()
        {
            // The first version comes from the local manifest and the second from the downloaded
            // one; the node path spells "UdpateInfo" as the manifests do.
            String Version = ReadXml(System.Windows.Forms.Application.StartupPath + @"\update.xml", "AutoUpdater/UdpateInfo/Version", "Num");
            NewVersion = ReadXml(System.Windows.Forms.Application.StartupPath + @"\temp\update.xml", "AutoUpdater/UdpateInfo/Version", "Num");
            
            System.Version oldNum, newNum;
            //两个版本号都能解析时按版本比较(1.10 高于 1.9).
            bool isNum = System.Version.TryParse(Version, out oldNum) & System.Version.TryParse(NewVersion, out newNum);
            // Equal or older versions end the process with code 0 and never show the window. If
            // either string fails to parse, an ordinal-free String.Compare decides, which would
            // rank "1.9" above "1.10".
            if (isNum ? oldNum >= newNum : String.Compare(Version,NewVersion) >= 0)
            { 
                Environment.Exit(0);
            }
            
            form.Invoke((MethodInvoker)delegate { form.Show(); });
        }
        /// <summary>
        /// 读取升级列表   
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="NodeName"></param>
        /// <param name="Name"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        private ArrayList ReadXmlFile(string Path, string NodeName, string Name, int Count)
        {
            // Returns null, not an empty list, when the file does not exist.
            ArrayList RedXmlList = new ArrayList();
            if (!File.Exists(Path))
            {
                return null;
            }
            else
            {
                XmlDocument doc = fileDcryption(Path);
             
                XmlNodeList xmlNodes = doc.SelectNodes(NodeName);
                foreach (XmlNode xmlNode in xmlNodes)
                {
                    // Every node matched by the path must carry the attribute, or this throws.
                    RedXmlList.Add(xmlNode.Attributes[Name].Value);
                }
                return RedXmlList;

            }
        }

        /// <summary>
        /// 获取升级列表
        /// </summary>
        /// <param name="NodeName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private ArrayList GetFileList(string NodeName, string name)
        {
            int count = new int();
            // Always reads the downloaded manifest, so this must run after DownloadXml.
            return ReadXmlFile(System.Windows.Forms.Application.StartupPath + @"\temp\update.xml", NodeName, name, count);
        }
        /// <summary>
        /// 解密文件------------------关键点-------------
        /// </summary>
        /// <param name="presentuser">地址</param>
        /// <returns>xml操作</returns> 
        public static XmlDocument fileDcryption(String presentuser)
        {
            RijndaelManaged fileDcryption = new RijndaelManaged();
            //设置密钥.
            byte[] keyArray = UnicodeEncoding.Unicode.GetBytes("PLACEHOLDER_KEY1");
            //给密钥赋值.
            fileDcryption.Key = keyArray;
            //XML操作.
            XmlDocument CustomDoc = new XmlDocument();
            //空白节点.
            CustomDoc.PreserveWhitespace = true;
            //加载内存,修改出入.
            CustomDoc.Load(presentuser);
            //解密文档.
            Decrypt(CustomDoc, fileDcryption);
            //关闭加密链接.
            if (fileDcryption != null)
            {
                // Clear releases the algorithm's resources, including its key, once decryption is
                // done.
                fileDcryption.Clear();
            }

            return CustomDoc;
        }

        /// <summary>
        /// 解密.
        /// </summary>
        private static void Decrypt(XmlDocument Doc, SymmetricAlgorithm Alg)
        {
            // Find the EncryptedData element in the XmlDocument.
            XmlElement encryptedElement = Doc.GetElementsByTagName("EncryptedData")[0] as XmlElement;

            // Create an EncryptedData object and populate it.
            System.Security.Cryptography.Xml.EncryptedData encryptedData = new System.Security.Cryptography.Xml.EncryptedData();
            // If the document has no EncryptedData element, encryptedElement is null and LoadXml
            // throws.
            encryptedData.LoadXml(encryptedElement);

            // Create a new EncryptedXml object.
            System.Security.Cryptography.Xml.EncryptedXml exml = new System.Security.Cryptography.Xml.EncryptedXml();

            // Decrypt the element using the symmetric key.
            byte[] rgbOutput = exml.DecryptData(encryptedData, Alg);

            // Replace the encryptedData element with the plaintext XML elemnt.
            exml.ReplaceData(encryptedElement, rgbOutput);
        }

        /// <summary>
        /// 文件下载更改状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // 当下载完成后，BoolDownload设定为false
            // We have finished downloading a file so signal that we can start the next file.
            BoolDownload = false;
        }
        /// <summary>
        /// Downloads every file listed in UpdateFiles into temp, one after another, and then
        /// installs them. Installing means killing the listed processes, deleting the listed files,
        /// moving temp files and folders into place, removing the backup, starting the listed
        /// programs and ending the process.
        /// </summary>
        private void BatchDownload()
        {
            int AddValue = 0;
            int DownValue = 0;
            for (int i = 0; i < UpdateFiles.Length; i++)
            {
                string FileName = UpdateFiles[i];
                // A leftover file from an earlier run is removed so DownloadFile does not resume
                // from it or skip it.
                if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\temp\\" + FileName))
                {
                    FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\temp\\" + FileName);
                    TempFile.Attributes = FileAttributes.Normal;
                    File.Delete(System.Windows.Forms.Application.StartupPath + @"\temp\\" + FileName);
                }
                BoolDownload = true;
                DownloadFile(System.Windows.Forms.Application.StartupPath + @"\temp", FileName, ThreadPriority.Normal);

                // DownloadFile is synchronous and clears the flag before it returns normally, so
                // this loop usually exits at once.
                while (BoolDownload)
                {
                    Thread.Sleep(10);
                }
                AddValue++;
                DownValue++;
            }
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Text = "更新完毕！"; });
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Text = "正在关闭程序...."; });
            //结束进程
            for (int i = 0; i < KillAppList.Length; i++)
            {
                // Names are given without ".exe", as GetProcessesByName expects. Processes are
                // killed before their files are replaced, because Windows locks files that a
                // running program is using.
                Process[] ProcessList = Process.GetProcessesByName(KillAppList[i]);
                foreach (Process Proces in ProcessList)
                {
                    Proces.Kill();
                }
            }

            // Deleting before the move keeps a freshly installed file that happens to share a name
            // in DelFiles from being removed.
            DelFile();

            DirectoryInfo tempdir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + @"\temp");
            if (tempdir.Exists)
            {
                // Only the top level of temp is scanned; nested folders are moved as a whole
                // below.
                FileInfo[] fileinfo = tempdir.GetFiles();
                DirectoryInfo[] direinfo = tempdir.GetDirectories();
                for (int i = 0; i < fileinfo.Length; i++)
                {
                    FileInfo file = fileinfo[i];
                    for (int j = 0; j < LocalFiles.Length; j++)
                    {
                        // For example, with UpdateFiles {"a.dll","b.exe"} and LocalFiles
                        // {"lib","bin"}, temp\b.exe matches at j=1 and moves to lib's partner
                        // folder bin. update.xml moves to the application root. Files matching
                        // neither stay in temp, and nothing moves at all when LocalFiles is empty.
                        if (file.Name == UpdateFiles[j])
                        {
                            // File.Move does not overwrite, so an existing target has to be
                            // deleted first.
                            if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[j] + @"\" + Path.GetFileName(file.FullName)))
                            {
                                FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[j] + @"\" + Path.GetFileName(file.FullName));
                                TempFile.Attributes = FileAttributes.Normal;
                                File.Delete(System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[j] + @"\" + Path.GetFileName(file.FullName));
                            }
                            File.Move(file.FullName, System.Windows.Forms.Application.StartupPath + @"\" + LocalFiles[j] + @"\" + Path.GetFileName(file.FullName));
                            break;
                        }
                        else if (file.Name == "update.xml")
                        {
                            if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\" + Path.GetFileName(file.FullName)))
                            {
                                FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\" + Path.GetFileName(file.FullName));
                                TempFile.Attributes = FileAttributes.Normal;
                                File.Delete(System.Windows.Forms.Application.StartupPath + @"\" + Path.GetFileName(file.FullName));
                            }
                            File.Move(file.FullName, System.Windows.Forms.Application.StartupPath + @"\" + Path.GetFileName(file.FullName));
                            break;
                        }
                    }
                }
                // These folders come from file names containing a path separator. Each one
                // replaces a folder of the same name under the application directory: the old
                // folder is deleted with all its contents, then the new one is moved in.
                if (direinfo != null)
                {
                    foreach (DirectoryInfo dir in direinfo)
                    {
                        if (Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\" + dir.Name))
                        {
                            try
                            {
                                FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\" + dir.Name);
                                TempFile.Attributes = FileAttributes.Normal;
                                Directory.Delete(System.Windows.Forms.Application.StartupPath + @"\" + dir.Name, true);
                                Thread.Sleep(500);
                            }
                            catch (Exception ex)
                            {
                                // Putting the old manifest back keeps the local version number
                                // unchanged, so the next run compares against it again. This path
                                // returns without starting any programs.
                                File.Delete(System.Windows.Forms.Application.StartupPath + @"\update.xml");
                                File.Copy(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml", System.Windows.Forms.Application.StartupPath + @"\update.xml");
                                File.Delete(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml");
                                MessageBox.Show(ex.ToString() + ex.Message + ex.Source);
                                return;
                            }
                        }
                        try
                        {
                            Directory.Move(dir.FullName, System.Windows.Forms.Application.StartupPath + @"\" + dir.Name);
                            Thread.Sleep(500);
                        }
                        catch (Exception ex)
                        {
                            File.Delete(System.Windows.Forms.Application.StartupPath + @"\update.xml");
                            File.Copy(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml", System.Windows.Forms.Application.StartupPath + @"\update.xml");
                            File.Delete(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml");
                            MessageBox.Show(ex.ToString() + ex.Message + ex.Source);
                            return;
                        }
                    }
                }
            }
            //删除update_Backup.xml
            DeleteUpdate();

            //启动进程
            form.Invoke((MethodInvoker)delegate { form.LabNotice.Text = "正在启动程序...."; });
            for (int i = 0; i < AppList.Length; i++)
            {
                // For example, "Client" starts Client.exe from the application root.
                string ProcessName = AppList[i] + ".exe";
                Process.Start(System.Windows.Forms.Application.StartupPath + @"\" + ProcessName);
            }
            //退出升级进程
            Environment.Exit(0);
        }

        /// <summary>
        /// Downloads one file with resume support. It opens or creates temp\fileName and takes its
        /// current length as the start position, then asks GetLength for the server length. If the
        /// local file is shorter, it sends a Range request from that offset and appends the rest in
        /// 1024-byte chunks, reporting each chunk to the form. For example, 40000 bytes on disk of
        /// 100000 requests bytes from 40000 on, and progress starts at 0.4.
        /// </summary>
        public void DownloadFile(string savePath, string fileName, ThreadPriority threadPriority = ThreadPriority.Normal)
        {
            string url = URLAddress + "/" + fileName;
            isStop = false;
            try
            {
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                string tempDownPath = savePath + @"\" + fileName;
                // A name such as "plugins/x.dll" creates temp\plugins, which BatchDownload later
                // moves in as a folder.
                if (fileName.Contains("/") || fileName.Contains("\\"))
                {
                    string dir = Directory.GetParent(tempDownPath).FullName;
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                FileStream TempFile = new FileStream(tempDownPath, FileMode.OpenOrCreate, FileAccess.Write);
                long startPosition = TempFile.Length;
                long endPosition = GetLength(url);
                // A local file at least as long as the server's is counted as done without any
                // request.
                if (startPosition < endPosition)
                {
                    TempFile.Seek(startPosition, SeekOrigin.Begin);
                    //http下载
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.Method = "GET";
                    request.AddRange((int)startPosition);
                    request.KeepAlive = false;
                    request.AllowAutoRedirect = true;
                    request.CookieContainer = new CookieContainer();
                    // These ServicePointManager settings apply to every later request in the
                    // process.
                    ServicePointManager.Expect100Continue = false;
                    ServicePointManager.MaxServicePointIdleTime = 20000;
                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                    if (response.StatusCode == HttpStatusCode.NotFound) return;
                    Stream ns = response.GetResponseStream();
                    byte[] buffer = new byte[1024];
                    int size = ns.Read(buffer, 0, buffer.Length);
                    while (size > 0)
                    {
                        // After a stop the partial file stays on disk, so the next call resumes
                        // from its length.
                        if (isStop) break;
                        TempFile.Write(buffer, 0, size);
                        startPosition += size;
                        progress = (float)startPosition / (float)endPosition;
                        // Invoke blocks this thread until the UI has updated, so the captured
                        // positions are still current when the delegate reads them.
                        Form1.form.Invoke((MethodInvoker)delegate { Form1.form.updateprogress(fileName, startPosition, endPosition); });
                        size = ns.Read(buffer, 0, buffer.Length);
                    }
                    ns.Close();
                    ns.Dispose();
                    response.Close();
                }
                // Clears the flag that BatchDownload polls and counts the file as finished.
                BoolDownload = false;
                curUpdateFilesNum++;
                TempFile.Close();
                TempFile.Dispose();
            }
            catch (Exception e)
            {
                // Any failure, whether network, I/O or length lookup, puts the old local manifest
                // back from the backup, shows the error and ends the process.
                File.Delete(System.Windows.Forms.Application.StartupPath + @"\update.xml");
                File.Copy(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml", System.Windows.Forms.Application.StartupPath + @"\update.xml");
                File.Delete(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml");
                MessageBox.Show(e.Message + e.StackTrace);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Sends a full GET only to read Content-Length and closes the response without reading the
        /// body.
        /// </summary>
        private long GetLength(string url)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.KeepAlive = false;
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            long length = response.ContentLength;

            response.Close();
            return length;
        }

        /// <summary>
        /// Stops the current download at the next chunk boundary; the file is still counted as
        /// finished.
        /// </summary>
        public void Close()
        {
            isStop = true;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        public void DelFile()
        {
            // For each folder named in DelFileDir, relative to the application directory, this
            // deletes top-level files whose names appear in DelFiles. For example, DelFileDir
            // {"lib"} and DelFiles {"old.dll"} delete lib\old.dll if it exists. Folders that do
            // not exist are skipped.
            for (int i = 0; i < DelFileDir.Length; i++)
            {
                DirectoryInfo theFolder = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + @"\" + DelFileDir[i]);
                if (theFolder.Exists)
                {
                    FileInfo[] fileinfo = theFolder.GetFiles();
                    for (int j = 0; j < fileinfo.Length; j++)
                    {
                        FileInfo file = fileinfo[j];
                        for (int k = 0; k < DelFiles.Length; k++)
                        {
                            if (file.Name == DelFiles[k])
                            {
                                FileInfo TempFile = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\" + DelFileDir[i] + @"\" + Path.GetFileName(file.FullName));
                                // Resets read-only or hidden attributes so that File.Delete
                                // succeeds.
                                TempFile.Attributes = FileAttributes.Normal;
                                File.Delete(System.Windows.Forms.Application.StartupPath + @"\" + DelFileDir[i] + @"\" + Path.GetFileName(file.FullName));
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 备份update
        /// </summary>
        public void BackupUpdate()
        {
            try
            {
                // Copying without overwrite keeps any backup that already exists; the IOException
                // this causes is swallowed.
                File.Copy(System.Windows.Forms.Application.StartupPath + @"\update.xml", System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml");
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        ///  删除备份update
        /// </summary>
        public void DeleteUpdate()
        {
            try
            {
                // File.Delete does not throw when the file is missing, so a run without a backup
                // passes through quietly.
                File.Delete(System.Windows.Forms.Application.StartupPath + @"\update_Backup.xml");
            }
            catch (Exception ex)
            {
                return;
            }
        }
    }
}
