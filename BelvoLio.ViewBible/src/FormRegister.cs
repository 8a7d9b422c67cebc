/*
 * Collects an e-mail address and a licence key and passes them, with the current UTC time, to a
 * registration web service. DateRegistered is written to the shared settings only when the service
 * answers true. A failed call or a refusal shows a localized message and leaves the dialog open
 * for another try. Cancel, which is also bound to Esc, closes the dialog without storing anything.
 */
namespace BelvoLio.ViewBible
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BelvoLio.ViewBible.BelvoLioComRegisterViewBible;

    /// <summary>
    /// Sends the e-mail address and licence key to the licence server. Only the server's yes
    /// records the registration date.
    /// </summary>
    public class FormRegister : Form
    {
        private FormViewBible g_FormViewBible;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanelRegister;
        private Label labelEmail;
        private TextBox textBoxEmail;
        private Label labelLicenseKey;
        private TextBox textBoxLicenseKey;
        private Button buttonOK;
        private Button buttonCancel;

        public FormRegister(FormViewBible fvb)
        {
            this.InitializeComponent();
            this.g_FormViewBible = fvb;
            this.Font = fvb.GetOurDefaultDlgFont(this.Font.Size);
            base.Text = fvb.ViewBibleResourceManager.GetString("Register");
            this.labelEmail.Text = fvb.ViewBibleResourceManager.GetString("LabelEmail");
            this.labelLicenseKey.Text = fvb.ViewBibleResourceManager.GetString("LabelLicenseKey");
            this.buttonOK.Text = fvb.ViewBibleResourceManager.GetString("ButtonOK");
            this.buttonCancel.Text = fvb.ViewBibleResourceManager.GetString("ButtonCancel");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool bRegistered;
            try
            {
                // Any exception from building or calling the service lands in the catch below, and
                // the click ends there with the failure message.
                WebServiceRegisterViewBible ws = new WebServiceRegisterViewBible();
                // The time is sent as UtcNow.ToString(), so its text is formatted by the current
                // culture.
                bRegistered = ws.RegisterViewBible(this.textBoxEmail.Text, this.textBoxLicenseKey.Text, DateTime.UtcNow.ToString());
            }
            catch
            {
                MessageBox.Show(this.g_FormViewBible.ViewBibleResourceManager.GetString("WebServiceFailure"));
                return;
            }
            if (!bRegistered)
            {
                MessageBox.Show(this.g_FormViewBible.ViewBibleResourceManager.GetString("RegisterFail"));
                return;
            }
            // The stored date is read from the clock again here, so it can differ slightly from
            // the time that was sent.
            Properties.Settings.Default.DateRegistered = DateTime.UtcNow;
            base.Close();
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
            this.flowLayoutPanelRegister = new FlowLayoutPanel();
            this.labelEmail = new Label();
            this.textBoxEmail = new TextBox();
            this.labelLicenseKey = new Label();
            this.textBoxLicenseKey = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.flowLayoutPanelRegister.SuspendLayout();
            base.SuspendLayout();
            this.labelEmail.AutoSize = true;
            this.labelEmail.Name = "labelEmail";
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new Size(360, 24);
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new Size(360, 24);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 27);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 27);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.flowLayoutPanelRegister.Controls.Add(this.labelEmail);
            this.flowLayoutPanelRegister.Controls.Add(this.textBoxEmail);
            this.flowLayoutPanelRegister.Controls.Add(this.labelLicenseKey);
            this.flowLayoutPanelRegister.Controls.Add(this.textBoxLicenseKey);
            this.flowLayoutPanelRegister.Controls.Add(this.buttonOK);
            this.flowLayoutPanelRegister.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelRegister.Dock = DockStyle.Fill;
            this.flowLayoutPanelRegister.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanelRegister.Name = "flowLayoutPanelRegister";
            base.AcceptButton = this.buttonOK;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(384, 200);
            base.Controls.Add(this.flowLayoutPanelRegister);
            this.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormRegister";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.flowLayoutPanelRegister.ResumeLayout(false);
            this.flowLayoutPanelRegister.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
