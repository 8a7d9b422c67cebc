/*
 * Turns on visual styles, keeps GDI text rendering as the control default, then runs a
 * FormViewBible as main window until it closes.
 */
using System;

namespace BelvoLio.ViewBible
{
    static class ViewBible
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            System.Windows.Forms.Application.Run(new FormViewBible());
        }
    }
}
