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

namespace BelvoLio.ViewBible.BelvoLioComRegisterViewBible
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void RegisterViewBibleCompletedEventHandler(object sender, RegisterViewBibleCompletedEventArgs e);
}
