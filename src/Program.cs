/*
 * Entry point: enables visual styles and runs Form1's message loop on an STA thread until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace CameraS88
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
            Application.Run(new Form1());
        }
    }
}
