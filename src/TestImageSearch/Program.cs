/*
 * Entry point: runs the main search form on a single-threaded apartment thread and reports any
 * exception that escapes the message loop through Trace.Fail.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace TestImageSearch
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new FrmLazyImageDiffSearch());
            }
            catch (Exception e)
            {
                Trace.Fail(e.Message);
            }
        }
    }
}
