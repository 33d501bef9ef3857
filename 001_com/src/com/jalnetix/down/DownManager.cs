using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;

namespace com.jalnetix.down
{
    /// <summary>
    /// 下载管理：先下载到临时文件，完成后移到目标文件，再交给回调
    /// </summary>
    public class DownManager
    {
        /// <summary>
        /// There is one temp path per instance, so run only one download at a time on an instance.
        /// </summary>
        private readonly string tempFile;

        /// <param name="tempFile">下载中的临时文件</param>
        public DownManager(string tempFile)
        {
            this.tempFile = tempFile;
        }

        /// <summary>
        /// 在后台下载 url 到 fileName，完成后在调用线程调用 callback
        /// </summary>
        public void downLoad(string url, string fileName, UpdateCallback callback)
        {
            // The temp folder is created first because the download writes straight into it.
            Directory.CreateDirectory(Path.GetDirectoryName(this.tempFile));
            WebClient client = new WebClient();
            client.DownloadFileCompleted += delegate (object sender, AsyncCompletedEventArgs e)
            {
                // The client is disposed on both success and failure.
                client.Dispose();
                // On failure only a log line is written, and callback is not called.
                if (e.Error != null)
                {
                    Print_Util.WriteInfo("下载失败：" + url + " " + e.Error.Message);
                    return;
                }
                // Copying with overwrite and then deleting replaces an existing fileName. A failed
                // download never touches fileName.
                File.Copy(this.tempFile, fileName, true);
                File.Delete(this.tempFile);
                callback.DownLoadFinish(fileName);
            };
            // Returns at once. The handler runs on the caller's synchronization context when there
            // is one, such as the UI thread.
            client.DownloadFileAsync(new Uri(url), this.tempFile);
        }
    }
}
