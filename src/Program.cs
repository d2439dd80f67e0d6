/*
 * Runs the application as a single instance held by a named mutex, with a message loop that has no
 * main form.
 */
namespace Assistant2{
    using System;
    using System.Windows.Forms;
    using System.Threading;

    /// <summary>
    /// プログラムのメインクラス
    /// </summary>
    static class Program {
        private static string applicationName = "Assistant";
        private static Mutex mutexObject;

        /// <summary>
        /// 二重起動を防止する
        /// </summary>
        [STAThread]
        static void Main() {
            OperatingSystem osInfo = Environment.OSVersion;

            // On Windows NT 5 or later the Global\ prefix makes the mutex block instances in other
            // sessions too.
            if (PlatformID.Win32NT == osInfo.Platform &&
                5 <= osInfo.Version.Major) {
                applicationName = "Global\\" + applicationName;
            }

            try {
                mutexObject = new Mutex(false, applicationName);
                // A zero timeout means no waiting; false means another instance owns the mutex, so
                // this one exits.
                if (!mutexObject.WaitOne(0, false)) return;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                new FormMain();
                Application.Run();
                mutexObject.ReleaseMutex();
                mutexObject.Close();
            }
            catch (ApplicationException) {}
        }
    }
}
