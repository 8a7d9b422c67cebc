/*
 * Notepad window whose constructor loads the memo file from the main form's directory, applies
 * resource texts and fonts, and restores the caret saved in settings. The date, weekday and time
 * buttons each insert a stamp at the caret and hand focus back to the text. The switch button
 * raises the main form and leaves the memo open. On closing, the text is written back to the same
 * path, the caret and window bounds go into settings, and the main form's MemoClosing runs last.
 */
namespace BelvoLio.ViewBible
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Rich-text notepad kept in one file; closing saves text, caret, location and size.
    /// </summary>
    public class FormMemo : Form
    {
        private Button buttonClose;
        private Button buttonDate;
        private Button buttonSwitch;
        private Button buttonTime;
        private Button buttonWeekday;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanelMemo;
        private FormViewBible g_FormViewBible;
        /// <summary>
        /// Set once in the constructor and used by SaveFile on close, so the file is written there
        /// even if it did not exist at open.
        /// </summary>
        private string g_PathMemo = string.Empty;
        private RichTextBox richTextBoxMemo;
        private SplitContainer splitContainerMemo;

        public FormMemo(FormViewBible fvb, Font fontRichText)
        {
            this.InitializeComponent();
            this.g_FormViewBible = fvb;
            base.Text = fvb.ViewBibleResourceManager.GetString("Memo");
            this.buttonDate.Text = fvb.ViewBibleResourceManager.GetString("ButtonDate");
            this.buttonWeekday.Text = fvb.ViewBibleResourceManager.GetString("ButtonWeekday");
            this.buttonTime.Text = fvb.ViewBibleResourceManager.GetString("ButtonTime");
            this.buttonSwitch.Text = fvb.ViewBibleResourceManager.GetString("ButtonSwitch");
            this.buttonClose.Text = fvb.ViewBibleResourceManager.GetString("ButtonClose");
            // Runs before the memo is loaded; the rich text box gets its own font, fontRichText,
            // further down.
            this.SetDialogFont();
            this.richTextBoxMemo.LanguageOption = RichTextBoxLanguageOptions.AutoFontSizeAdjust;
            // The file name comes from the resource strings, so each interface language can use
            // its own memo file.
            this.g_PathMemo = Path.Combine(fvb.PathViewBibleDirectory, fvb.ViewBibleResourceManager.GetString("MemoFileName"));
            if (File.Exists(this.g_PathMemo))
            {
                // LoadFile with only a path reads RTF and throws if the file is not RTF.
                this.richTextBoxMemo.LoadFile(this.g_PathMemo);
                // The title shows the path only when the file already existed at open.
                base.Text = base.Text + " - " + this.g_PathMemo;
            }
            // Restores the caret saved on the last close; a negative value throws.
            this.richTextBoxMemo.SelectionStart = Properties.Settings.Default.RichTextMemoSelectionStart;
            this.richTextBoxMemo.SelectionLength = 0;
            this.richTextBoxMemo.ScrollToCaret();
            this.richTextBoxMemo.Font = fontRichText;
            // Makes the text box hold focus when the form is first shown.
            base.ActiveControl = this.richTextBoxMemo;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormMemo_FormClosing, which does all the saving.
            base.Close();
        }

        private void buttonDate_Click(object sender, EventArgs e)
        {
            // SelectedText replaces any selection at the caret; the trailing space separates the
            // next stamp.
            this.richTextBoxMemo.SelectedText = DateTime.Today.ToShortDateString() + ' ';
            // Moves keyboard focus back to the text after the button click took it.
            this.richTextBoxMemo.Focus();
        }

        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            // Records 2 in IndexChild and raises the main form; the memo itself is not closed.
            Properties.Settings.Default.IndexChild = 2;
            this.g_FormViewBible.BringToFront();
        }

        private void buttonTime_Click(object sender, EventArgs e)
        {
            this.richTextBoxMemo.SelectedText = DateTime.Now.ToShortTimeString() + ' ';
            this.richTextBoxMemo.Focus();
        }

        private void buttonWeekday_Click(object sender, EventArgs e)
        {
            // Day names come from CurrentCulture, which need not be the interface culture chosen
            // in the language dialog.
            string[] dayNames = Thread.CurrentThread.CurrentCulture.DateTimeFormat.DayNames;
            // DayOfWeek runs from Sunday = 0, the same order as DayNames, e.g. Monday = 1 picks
            // DayNames[1].
            this.richTextBoxMemo.SelectedText = dayNames[(int) DateTime.Today.DayOfWeek] + ' ';
            this.richTextBoxMemo.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormMemo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SaveFile with only a path writes RTF, replacing the whole file.
            this.richTextBoxMemo.SaveFile(this.g_PathMemo);
            // Read back by the constructor on the next open.
            Properties.Settings.Default.RichTextMemoSelectionStart = this.richTextBoxMemo.SelectionStart;
            // Switches back to Normal first so the saved location and size are the normal
            // window's, not the maximized or minimized bounds.
            if (base.WindowState != FormWindowState.Normal)
            {
                base.WindowState = FormWindowState.Normal;
                // Below 400 by 113 pixels the size is reset to 800 by 225.
                if ((base.Size.Width < 400) || (base.Size.Height < 113))
                {
                    base.Size = new Size(800, 225);
                }
            }
            Properties.Settings.Default.LocationMemo = base.Location;
            Properties.Settings.Default.SizeMemo = base.Size;
            // Called after the settings are written, so the main form sees the new values.
            this.g_FormViewBible.MemoClosing();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMemo));
            this.splitContainerMemo = new SplitContainer();
            this.flowLayoutPanelMemo = new FlowLayoutPanel();
            this.buttonDate = new Button();
            this.buttonWeekday = new Button();
            this.buttonTime = new Button();
            this.buttonSwitch = new Button();
            this.buttonClose = new Button();
            this.richTextBoxMemo = new RichTextBox();
            this.splitContainerMemo.Panel1.SuspendLayout();
            this.splitContainerMemo.Panel2.SuspendLayout();
            this.splitContainerMemo.SuspendLayout();
            this.flowLayoutPanelMemo.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.splitContainerMemo, "splitContainerMemo");
            this.splitContainerMemo.FixedPanel = FixedPanel.Panel1;
            this.splitContainerMemo.Name = "splitContainerMemo";
            this.splitContainerMemo.Panel1.Controls.Add(this.flowLayoutPanelMemo);
            this.splitContainerMemo.Panel2.Controls.Add(this.richTextBoxMemo);
            this.flowLayoutPanelMemo.Controls.Add(this.buttonDate);
            this.flowLayoutPanelMemo.Controls.Add(this.buttonWeekday);
            this.flowLayoutPanelMemo.Controls.Add(this.buttonTime);
            this.flowLayoutPanelMemo.Controls.Add(this.buttonSwitch);
            this.flowLayoutPanelMemo.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.flowLayoutPanelMemo, "flowLayoutPanelMemo");
            this.flowLayoutPanelMemo.Name = "flowLayoutPanelMemo";
            resources.ApplyResources(this.buttonDate, "buttonDate");
            this.buttonDate.Name = "buttonDate";
            this.buttonDate.UseVisualStyleBackColor = true;
            this.buttonDate.Click += new EventHandler(this.buttonDate_Click);
            resources.ApplyResources(this.buttonWeekday, "buttonWeekday");
            this.buttonWeekday.Name = "buttonWeekday";
            this.buttonWeekday.UseVisualStyleBackColor = true;
            this.buttonWeekday.Click += new EventHandler(this.buttonWeekday_Click);
            resources.ApplyResources(this.buttonTime, "buttonTime");
            this.buttonTime.Name = "buttonTime";
            this.buttonTime.UseVisualStyleBackColor = true;
            this.buttonTime.Click += new EventHandler(this.buttonTime_Click);
            resources.ApplyResources(this.buttonSwitch, "buttonSwitch");
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new EventHandler(this.buttonSwitch_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            resources.ApplyResources(this.richTextBoxMemo, "richTextBoxMemo");
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonClose;
            base.Controls.Add(this.splitContainerMemo);
            base.Name = "FormMemo";
            base.FormClosing += new FormClosingEventHandler(this.FormMemo_FormClosing);
            this.splitContainerMemo.Panel1.ResumeLayout(false);
            this.splitContainerMemo.Panel2.ResumeLayout(false);
            this.splitContainerMemo.ResumeLayout(false);
            this.flowLayoutPanelMemo.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void SetDialogFont()
        {
            // Changing the form font can rescale the buttons; their sizes are kept and put back
            // after the new font is set.
            Size sizeButtonDate = this.buttonDate.Size;
            Size sizeButtonWeekday = this.buttonWeekday.Size;
            Size sizeButtonTime = this.buttonTime.Size;
            Size sizeButtonSwitch = this.buttonSwitch.Size;
            Size sizeButtonClose = this.buttonClose.Size;
            // Passes the current font size to the main form's GetOurDefaultDlgFont.
            this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
            this.buttonDate.Size = sizeButtonDate;
            this.buttonWeekday.Size = sizeButtonWeekday;
            this.buttonTime.Size = sizeButtonTime;
            this.buttonSwitch.Size = sizeButtonSwitch;
            this.buttonClose.Size = sizeButtonClose;
        }
    }
}
