/*
 * Settings dialog that drives a FormViewBible window: each button handler forwards to a method on
 * that viewer, which owns the fonts, colours, bible list and child windows. The constructor must
 * store the viewer before anything else, because the dialog font, button labels, help text and
 * vertical-button state are all read from it. The viewer calls SwitchBible when its current bible
 * changes, and IsFocused to ask whether this dialog holds focus. On closing, the help scroll
 * position and window bounds go into application settings, and the viewer is then told through
 * SettingClosing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace BelvoLio.ViewBible
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Viewer that owns this dialog; every helper and click handler reads or calls it, so it
        /// must be assigned before any of them runs.
        /// </summary>
        FormViewBible g_FormViewBible;

        public FormSetting(FormViewBible formViewBible)
        {
            InitializeComponent();
            g_FormViewBible = formViewBible;

            // Applies the viewer's dialog font while keeping the designer's button sizes.
            SetDialogFont();

            //UI_Language文字列部品取得
            SetUiString();

            // 登録・制限解除
            if (Properties.Settings.Default.DateRegistered.Year >= 2009)
            {
                // A stored registration date at or past the threshold year hides the register
                // button; otherwise it stays visible.
                buttonRegister.Visible = false;
            }

            //子の場合、[聖書 閲覧 子] ボタン 表示しない
            if (null != formViewBible.FormViewBibleParent)
            {
                // A viewer with a parent is itself a child, so opening yet another child from its
                // settings is disabled.
                buttonChildViewBible.Enabled = false;
            }

            //ヘルプファイル設定
            SetHelpFile();
            richTextBoxHelp.LanguageOption = RichTextBoxLanguageOptions.AutoFontSizeAdjust;


            //フォント縦書ボタンの表示・非表示制御
            ShowHideVerticalButton();
        }

        //切り替えボタンのテキスト変更
        public void SwitchBible()
        {
            // Indexes ListNameBible by IndexBible directly, with no empty-list branch as in
            // SetUiString, so the list must hold that index when this is called.
            buttonBible.Text = "&B) " + g_FormViewBible.ListNameBible[g_FormViewBible.IndexBible];

            //フォント縦書ボタンの表示・非表示制御
            ShowHideVerticalButton();
        }

        //いずれかのコントロールがフォウカスを持っているか
        public bool IsFocused()
        {
            // True when the form itself or any of its buttons has focus; the help text box is not
            // checked, so focus there reports false.
            if (this.Focused ||
                buttonFont.Focused || buttonLarger.Focused || buttonSmaller.Focused || buttonLineFeed.Focused ||
                buttonColor.Focused || buttonVertical.Focused || buttonSwitch.Focused ||
                buttonBible.Focused || buttonBibleAddDel.Focused || buttonLanguage.Focused || buttonRegister.Focused || buttonChildViewBible.Focused || buttonClose.Focused)
            {
                return true;
            }
            return false;
        }


        // ヘルプ[F6]表示
        public void HelpNext()
        {
        }
        public void HelpPrevious()
        {
        }

    //-------------------------------------------------------------------

        // フォントを変更した時に、ボタンのサイズを維持する
        void SetDialogFont()
        {
            // Button sizes are captured first because assigning Font under AutoScaleMode.Font
            // rescales child controls; restoring them afterwards keeps the designer layout
            // whatever font the viewer supplies.
            Size sizeFont = buttonFont.Size;
            Size sizeLarger = buttonLarger.Size;
            Size sizeSmaller = buttonSmaller.Size;
            Size sizeLineFeed = buttonLineFeed.Size;
            Size sizeColor = buttonColor.Size;
            Size sizeVertical = buttonVertical.Size;
            Size sizeBible = buttonBible.Size;
            Size sizeSwitch = buttonSwitch.Size;
            Size sizeBibleAddDel = buttonBibleAddDel.Size;
            Size sizeLanguage = buttonLanguage.Size;
            Size sizeRegister = buttonRegister.Size;
            Size sizeChildViewBible = buttonChildViewBible.Size;
            Size sizeClose = buttonClose.Size;

            // The viewer chooses the font; only the current size (11.25 pt from the designer) is
            // passed in.
            this.Font = g_FormViewBible.GetOurDefaultDlgFont( this.Font.Size );

            buttonFont.Size = sizeFont;
            buttonLarger.Size = sizeLarger;
            buttonSmaller.Size = sizeSmaller;
            buttonLineFeed.Size = sizeLineFeed;
            buttonColor.Size = sizeColor;
            buttonVertical.Size = sizeVertical;
            buttonBible.Size = sizeBible;
            buttonSwitch.Size = sizeSwitch;
            buttonBibleAddDel.Size = sizeBibleAddDel;
            buttonLanguage.Size = sizeLanguage;
            buttonRegister.Size = sizeRegister;
            buttonChildViewBible.Size = sizeChildViewBible;
            buttonClose.Size = sizeClose;
        }

        void SetUiString()
        {
            this.Text = g_FormViewBible.ViewBibleResourceManager.GetString("Setting");
            buttonFont.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonFont");
            buttonLarger.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonLarger");
            buttonSmaller.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonSmaller");
            buttonLineFeed.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonLineFeed");
            buttonColor.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonColor");
            buttonVertical.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonVertical");
            if (g_FormViewBible.ListNameBible.Count < 1)
            {
                // With no bibles there is no name to show, so a resource prompt labels the button.
                buttonBible.Text = g_FormViewBible.ViewBibleResourceManager.GetString("SelectBible");
            }
            else
            {
                // Otherwise the label is "&B) " plus the current bible's name, keeping B as the
                // mnemonic.
                buttonBible.Text = "&B) " + g_FormViewBible.ListNameBible[g_FormViewBible.IndexBible];
            }
            buttonSwitch.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonSwitch");
            buttonBibleAddDel.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonAddDelBible");
            buttonLanguage.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonUiLanguage");
            buttonRegister.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonRegister");
            buttonChildViewBible.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonChildViewBible"); // 「&H)聖書 閲覧 子」
            buttonClose.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");
        }

        void SetHelpFile()
        {
            // The help file name comes from the UI-language resources, so each language can point
            // at its own file in the bible data directory.
            String pathFileName = System.IO.Path.Combine(g_FormViewBible.PathBibleDataDirectory,
                                    g_FormViewBible.ViewBibleResourceManager.GetString("HelpFileName"));

            //指定したパス上にファイルが存在することを検証
            if (false == System.IO.File.Exists(pathFileName))
            {
                // A missing file leaves the help pane empty without any message.
                return;
            }

            try
            {
                //ヘルプファイルを読み込む
                richTextBoxHelp.LoadFile(pathFileName);
            }
            catch (System.Exception error)
            {
                // A load failure is reported and the saved scroll position is not applied.
                MessageBox.Show(error.Message);
                return;
            }

            // Restores the index saved in FormSetting_FormClosing: a zero-length selection there
            // plus ScrollToCaret brings the same text back into view.
            richTextBoxHelp.SelectionStart = Properties.Settings.Default.RichTextHelpSelectionStart;
            richTextBoxHelp.SelectionLength = 0;
            richTextBoxHelp.ScrollToCaret();
        }

        // 聖書の文化が縦書に対応しない場合には、縦書ボタンを隠す
        void ShowHideVerticalButton()
        {
            // No culture list means no current bible to test, so the button is hidden.
            if (g_FormViewBible.ListCultureBible.Count < 1)
            {
                buttonVertical.Hide();
                return;
            }

            // Shown only when Utility.IsFECulture accepts the current bible's culture.
            if (Utility.IsFECulture(g_FormViewBible.ListCultureBible[g_FormViewBible.IndexBible]))
            {
                buttonVertical.Show();
            }
            else
            {
                buttonVertical.Hide();
            }
        }

        /// <summary>
        /// Stores the character index at point (1,1) of the help box, the first visible character,
        /// so SetHelpFile can scroll back to it next time.
        /// </summary>
        private void FormSetting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //ヘルプのカーソル位置を保存しておき、次回起動時に読み込んで設定する
            Properties.Settings.Default.RichTextHelpSelectionStart = richTextBoxHelp.GetCharIndexFromPosition( new System.Drawing.Point(1,1) );

            // A minimized or maximized window is set back to normal first, so the saved Location
            // and Size are normal bounds rather than the minimized or maximized ones.
            if (WindowState != FormWindowState.Normal)
            {
                WindowState = FormWindowState.Normal;

                // more over
                if ((Size.Width < 400) || (Size.Height < 113))
                {
                    // Under 400 wide or 113 high counts as too small; for example 300 by 200 fails
                    // the width test and 800 by 225 is stored instead.
                    Size = new Size(800, 225);
                }
            }
            Properties.Settings.Default.LocationSetting = Location;
            Properties.Settings.Default.SizeSetting = Size; // save last setting

            // The viewer is notified last, after position and size are written to settings.
            g_FormViewBible.SettingClosing();
        }

        private void buttonLarger_Click(object sender, EventArgs e)
        {
            g_FormViewBible.FontLarger();
        }

        private void buttonSmaller_Click(object sender, EventArgs e)
        {
            g_FormViewBible.FontSmaller();
        }

        private void buttonLineFeed_Click(object sender, EventArgs e)
        {
            g_FormViewBible.LineFeedChange();
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            g_FormViewBible.FontNext();
        }

        private void buttonBible_Click(object sender, EventArgs e)
        {
            // FormBible receives both the viewer and this dialog, and opens over the dialog at the
            // same position and size.
            FormBible formBible = new FormBible(g_FormViewBible, this);

            formBible.Location = this.Location;
            formBible.Size = this.Size;

            formBible.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here once
            // the modal call returns.
            formBible.Dispose();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            g_FormViewBible.ShowFormRegister();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler, since the designer makes this button the form's
            // CancelButton.
            Close();
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            g_FormViewBible.NextColor();
        }

        private void buttonVertical_Click(object sender, EventArgs e)
        {
            // The button's visibility is re-evaluated after the viewer's change.
            g_FormViewBible.FontVerticalChange();

            //フォント縦書ボタンの表示・非表示制御
            ShowHideVerticalButton();
        }

        /// <summary>
        /// Resets IndexChild to 0, marked as the parent, then raises the viewer this dialog belongs
        /// to.
        /// </summary>
        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            //混乱を避けるために、初期化に戻す
            Properties.Settings.Default.IndexChild = 0; // 親

            g_FormViewBible.BringToFront();
        }

        private void buttonBibleAddDel_Click(object sender, EventArgs e)
        {
            g_FormViewBible.ShowFormDownload();
        }

        private void buttonLanguage_Click(object sender, EventArgs e)
        {
            g_FormViewBible.ShowFormLanguage();
        }

        private void buttonChildViewBible_Click(object sender, EventArgs e)
        {
            // Never reached from a child viewer, because the constructor disables this button
            // there.
            g_FormViewBible.ShowFormViewBibleChild();
        }

    }
}
