/*
 * Shows a dialog with one button per Bible name from the owning FormViewBible. The button for the
 * current IndexBible is disabled, and a Close button comes last. A click stores the chosen index,
 * asks both FormViewBible and FormSetting to switch, then closes the form. Buttons are built on
 * Load, before the captions are read from the viewer's resource manager.
 */
namespace BelvoLio.ViewBible
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormBible : Form
    {
        private FormViewBible g_FormViewBible;
        private FormSetting g_FormSetting;
        /// <summary>
        /// Buttons are stored in the same order as ListNameBible, so a button's position in the
        /// list is its Bible index.
        /// </summary>
        private List<Button> g_ListBibleButton = new List<Button>();
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanelBible;
        private Button g_ButtonClose = new Button();

        public FormBible(FormViewBible fvb, FormSetting formSetting)
        {
            this.InitializeComponent();
            this.g_FormViewBible = fvb;
            this.g_FormSetting = formSetting;
            // Keeps the designer's font size and takes the face from the viewer's default dialog
            // font.
            this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
        }

        private void buttonBible_Click(object sender, EventArgs e)
        {
            // If the sender matches no button, IndexBible stays -1.
            this.g_FormViewBible.IndexBible = -1;
            for (int i = 0; i < this.g_ListBibleButton.Count; i++)
            {
                // Every button is enabled again, including the one that was disabled as current.
                this.g_ListBibleButton[i].Enabled = true;
                if (sender.Equals(this.g_ListBibleButton[i]))
                {
                    this.g_FormViewBible.IndexBible = i;
                    this.g_FormViewBible.SwitchBible();
                    this.g_FormSetting.SwitchBible();
                    base.Close();
                }
            }
        }

        private void FormBible_Load(object sender, EventArgs e)
        {
            this.SetupButtons();
            this.UpdateUIText();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBible));
            this.flowLayoutPanelBible = new FlowLayoutPanel();
            base.SuspendLayout();
            resources.ApplyResources(this.flowLayoutPanelBible, "flowLayoutPanelBible");
            this.flowLayoutPanelBible.Name = "flowLayoutPanelBible";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.flowLayoutPanelBible);
            base.Name = "FormBible";
            base.Load += new EventHandler(this.FormBible_Load);
            base.ResumeLayout(false);
        }

        private void SetupButtons()
        {
            for (int i = 0; i < this.g_FormViewBible.ListNameBible.Count; i++)
            {
                Button item = new Button();
                // 25 pixels narrower than the form; 27 pixels high.
                item.Width = base.Width - 25;
                item.Height = 27;
                // The ampersand makes the first digit a mnemonic, so index 3 named X shows "3) X"
                // and is reached with Alt+3. From index 10 on, only the leading 1 acts as the
                // mnemonic.
                item.Text = "&" + i.ToString() + ") " + this.g_FormViewBible.ListNameBible[i];
                item.Click += new EventHandler(this.buttonBible_Click);
                if (i.Equals(this.g_FormViewBible.IndexBible))
                {
                    item.Enabled = false;
                }
                this.flowLayoutPanelBible.Controls.Add(item);
                this.g_ListBibleButton.Add(item);
            }
            this.g_ButtonClose.Width = base.Width - 25;
            this.g_ButtonClose.Height = 27;
            this.flowLayoutPanelBible.Controls.Add(this.g_ButtonClose);
            // The Escape key triggers this button.
            base.CancelButton = this.g_ButtonClose;
        }

        private void UpdateUIText()
        {
            // The captions are looked up by the keys "SelectBible" and "ButtonClose".
            base.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("SelectBible");
            this.g_ButtonClose.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");
        }
    }
}
