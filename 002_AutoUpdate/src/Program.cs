/*
 * Entry point: installs process-wide exception handlers that show the error and end the process,
 * then runs the updater form only if the current user is in the Administrators role. Otherwise it
 * relaunches its own executable with the elevation verb and leaves. After that, it turns on
 * lenient HTTP header parsing through reflection, makes a single request to a local endpoint while
 * ignoring any web error, and turns the setting back off.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Net.Configuration;
using System.Reflection;

namespace AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
             // The identity is kept for the administrator role check below.
             WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();//身份标识.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Sends exceptions on the UI thread to Application_ThreadException instead of the
            // default dialog; this has to be set before any form is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            //全局异常处理.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // Catches exceptions on other threads, such as the Update worker threads, which
            // Application.ThreadException does not see.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
               WindowsPrincipal windowsPricipal = new WindowsPrincipal(windowsIdentity);
            //if用户---是否有管理员权限.
             bool isTrue = windowsPricipal.IsInRole(WindowsBuiltInRole.Administrator);

            // Application.Run blocks until the form's message loop ends; the Update worker usually
            // ends the process first with Environment.Exit.
            if (isTrue)
            {
                Application.EnableVisualStyles();
                Application.Run(new Form1());
            }
            else
            {
                // With shell execute, the default on .NET Framework, the runas verb brings up the
                // elevation prompt, and the new elevated instance passes the role check.
                ProcessStartInfo start = new ProcessStartInfo() 
                {
                    FileName=Application.ExecutablePath,
                    Verb="runas"
                };
                try
                {
                    // A Win32Exception here means the user declined the prompt; this instance then
                    // exits without running the updater.
                    Process.Start(start);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    //用户取消了提升权限.
                }
                //程序退出.
                Application.Exit();
            }

            // The return value is ignored, so the request below runs whether or not the internal
            // field was found.
            if (!ToggleAllowUnsafeHeaderParsing(true))
            {
            }

            try
            {
                // Any WebException, such as a refused connection, is swallowed and has no effect
                // on the run.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://localhost:8000");
                WebResponse response = request.GetResponse();
            }
            catch (WebException)
            {
            }
            if (!ToggleAllowUnsafeHeaderParsing(false))
            {
            }


        }
         /// <summary>
         /// Reaches the internal SettingsSectionInternal singleton in the assembly that defines
         /// SettingsSection and sets its private useUnsafeHeaderParsing field, the same switch the
         /// useUnsafeHeaderParsing configuration setting controls. The change is process-wide and
         /// applies to HttpWebRequest responses parsed afterwards. It returns false at the first
         /// lookup that yields null, for example on a runtime whose internals use other names.
         /// </summary>
         public static bool ToggleAllowUnsafeHeaderParsing(bool enable)
                {
                    //Get the assembly that contains the internal class
                    Assembly assembly = Assembly.GetAssembly(typeof(SettingsSection));
                    if (assembly != null)
                    {
                        //Use the assembly in order to get the internal type for the internal class
                        Type settingsSectionType = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                        if (settingsSectionType != null)
                        {
                            //Use the internal static property to get an instance of the internal settings class
                            //If the static instance isn't created allready the property will create it for us
                            object anInstance = settingsSectionType.InvokeMember("Section",
                                                    BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                            if (anInstance != null)
                            {
                                //Locate the private bool field that tells the framework if unsafe header parsing is allowed
                                FieldInfo aUseUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                                if (aUseUnsafeHeaderParsing != null)
                                {
                                    aUseUnsafeHeaderParsing.SetValue(anInstance, enable);
                                    return true;
                                }
                            }
                        }
                    }
                    return false;
                }
         /// <summary>
         /// Shows the full exception text and ends the process with exit code 0; Environment.Exit
         /// ends it even while other threads are still running.
         /// </summary>
         static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
         {
             //全局异常处理.
             string errMsg = e.ExceptionObject.ToString();
             MessageBox.Show("升级程序错误请提交错误到 support@mail.example " + Environment.NewLine + errMsg,
                        "A+升级程序错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
             Application.Exit();
             Application.ExitThread();
             Environment.Exit(0);
         }

         /// <summary>
         /// Handles UI-thread exceptions the same way as CurrentDomain_UnhandledException, with a
         /// different dialog title.
         /// </summary>
         static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
         {
             string errorMsg = e.Exception.ToString();
             MessageBox.Show("升级程序错误请提交错误到 support@mail.example " + Environment.NewLine + errorMsg,
                     "A+加速器程序错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
             Application.Exit();
             Application.ExitThread();
             Environment.Exit(0);
         }

    }
 
}
