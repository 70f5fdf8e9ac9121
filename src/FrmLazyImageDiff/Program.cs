/*
 * Starts the application with visual styles, GDI+ text rendering off by default and
 * FrmLazyImageDiffSearch as the main form, reporting any escaping exception through Trace.Fail.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LazyImageDiff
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
            catch (Exception ex)
            {
                Trace.Fail(ex.Message);
            }
        }
    }



}
