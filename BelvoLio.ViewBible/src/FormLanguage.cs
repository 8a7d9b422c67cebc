/*
 * Lists the interface cultures named in the comma-separated CulturesUI setting by their native
 * names and preselects the current CultureUI. The choice is only acted on when the form closes,
 * not when the selection changes. At that point the selected list position picks entries from both
 * CulturesUI and Cultures, and the pair goes to the main form's SwitchCulture.
 */
namespace BelvoLio.ViewBible
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Lists interface cultures from settings; on close, asks the main form to switch if another
    /// one was picked.
    /// </summary>
    public class FormLanguage : Form
    {
        private string[] g_CulturesUI;
        private FormViewBible g_FormViewBible;
        private IContainer components;
        private ListBox listBoxLanguage;
        private Button buttonClose;
        private FlowLayoutPanel flowLayoutPanelLanguage;
        private Label labelLanguage;

        public FormLanguage(FormViewBible fvb)
        {
            this.InitializeComponent();
            this.g_FormViewBible = fvb;
            this.Font = fvb.GetOurDefaultDlgFont(this.Font.Size);
            // These resource strings overwrite the designer's fixed texts, so they must run after
            // InitializeComponent.
            base.Text = fvb.ViewBibleResourceManager.GetString("SwitchUI");
            this.labelLanguage.Text = fvb.ViewBibleResourceManager.GetString("LabelLanguage");
            this.buttonClose.Text = fvb.ViewBibleResourceManager.GetString("ButtonClose");
            // List position i maps to g_CulturesUI[i]; an unknown culture name throws here.
            this.g_CulturesUI = Properties.Settings.Default.CulturesUI.Split(new char[] { ',' });
            for (int i = 0; i < this.g_CulturesUI.Length; i++)
            {
                CultureInfo cultureInfo = new CultureInfo(this.g_CulturesUI[i]);
                this.listBoxLanguage.Items.Add(cultureInfo.NativeName);
            }
            // Selects the entry whose text equals the current culture's native name, so closing
            // without a new pick finds the names equal and switches nothing.
            this.listBoxLanguage.SelectedItem = Properties.Settings.Default.CultureUI.NativeName;
        }

        /// <summary>
        /// Every way of closing runs this handler, including Esc and the Close button (both
        /// Cancel), so a new pick takes effect on any close.
        /// </summary>
        private void FormLanguage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With nothing selected, or the current language picked again, closing changes
            // nothing.
            if (this.listBoxLanguage.SelectedIndex >= 0)
            {
                string strNativeName = this.listBoxLanguage.SelectedItem.ToString();
                // The comparison uses the displayed native name, not the culture name string.
                if (strNativeName != Properties.Settings.Default.CultureUI.NativeName)
                {
                    CultureInfo cultureUI = new CultureInfo(this.g_CulturesUI[this.listBoxLanguage.SelectedIndex]);
                    // Cultures is read by the same list position, so it must match CulturesUI in
                    // count and order.
                    string[] arrayCulture = Properties.Settings.Default.Cultures.Split(new char[] { ',' });
                    CultureInfo culture = new CultureInfo(arrayCulture[this.listBoxLanguage.SelectedIndex]);
                    this.g_FormViewBible.SwitchCulture(cultureUI, culture);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLanguage));
            this.listBoxLanguage = new ListBox();
            this.buttonClose = new Button();
            this.flowLayoutPanelLanguage = new FlowLayoutPanel();
            this.labelLanguage = new Label();
            this.flowLayoutPanelLanguage.SuspendLayout();
            base.SuspendLayout();
            this.listBoxLanguage.FormattingEnabled = true;
            this.listBoxLanguage.ItemHeight = 18;
            this.listBoxLanguage.Location = new Point(3, 21);
            this.listBoxLanguage.Name = "listBoxLanguage";
            this.listBoxLanguage.Size = new Size(173, 130);
            this.listBoxLanguage.TabIndex = 0;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(182, 21);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(80, 27);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&E)閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.flowLayoutPanelLanguage.Controls.Add(this.labelLanguage);
            this.flowLayoutPanelLanguage.Controls.Add(this.listBoxLanguage);
            this.flowLayoutPanelLanguage.Controls.Add(this.buttonClose);
            this.flowLayoutPanelLanguage.Dock = DockStyle.Fill;
            this.flowLayoutPanelLanguage.Location = new Point(0, 0);
            this.flowLayoutPanelLanguage.Name = "flowLayoutPanelLanguage";
            this.flowLayoutPanelLanguage.Size = new Size(366, 183);
            this.flowLayoutPanelLanguage.TabIndex = 2;
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new Point(3, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new Size(302, 18);
            this.labelLanguage.TabIndex = 2;
            this.labelLanguage.Text = "言語の変更後アプリケーションを再起動してください";
            base.AutoScaleDimensions = new SizeF(9f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.CancelButton = this.buttonClose;
            base.ClientSize = new Size(366, 183);
            base.ControlBox = false;
            base.Controls.Add(this.flowLayoutPanelLanguage);
            this.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.Name = "FormLanguage";
            base.StartPosition = FormStartPosition.Manual;
            base.Text = "Switch UI Language";
            base.FormClosing += new FormClosingEventHandler(this.FormLanguage_FormClosing);
            this.flowLayoutPanelLanguage.ResumeLayout(false);
            this.flowLayoutPanelLanguage.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
