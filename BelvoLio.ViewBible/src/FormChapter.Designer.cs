namespace BelvoLio.ViewBible
{
	partial class FormChapter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChapter));
            this.flowLayoutPanelChapter = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainerChapter = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelChapterControl = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxChapter = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.splitContainerChapter.Panel1.SuspendLayout();
            this.splitContainerChapter.Panel2.SuspendLayout();
            this.splitContainerChapter.SuspendLayout();
            this.flowLayoutPanelChapterControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelChapter
            // 
            resources.ApplyResources(this.flowLayoutPanelChapter, "flowLayoutPanelChapter");
            this.flowLayoutPanelChapter.Name = "flowLayoutPanelChapter";
            // 
            // splitContainerChapter
            // 
            resources.ApplyResources(this.splitContainerChapter, "splitContainerChapter");
            this.splitContainerChapter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerChapter.Name = "splitContainerChapter";
            // 
            // splitContainerChapter.Panel1
            // 
            this.splitContainerChapter.Panel1.Controls.Add(this.flowLayoutPanelChapterControl);
            // 
            // splitContainerChapter.Panel2
            // 
            this.splitContainerChapter.Panel2.Controls.Add(this.flowLayoutPanelChapter);
            // 
            // flowLayoutPanelChapterControl
            // 
            this.flowLayoutPanelChapterControl.Controls.Add(this.textBoxChapter);
            this.flowLayoutPanelChapterControl.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.flowLayoutPanelChapterControl, "flowLayoutPanelChapterControl");
            this.flowLayoutPanelChapterControl.Name = "flowLayoutPanelChapterControl";
            // 
            // textBoxChapter
            // 
            resources.ApplyResources(this.textBoxChapter, "textBoxChapter");
            this.textBoxChapter.Name = "textBoxChapter";
            this.textBoxChapter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxChapter_KeyPress);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormChapter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.splitContainerChapter);
            this.Name = "FormChapter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChapter_FormClosing);
            this.splitContainerChapter.Panel1.ResumeLayout(false);
            this.splitContainerChapter.Panel2.ResumeLayout(false);
            this.splitContainerChapter.ResumeLayout(false);
            this.flowLayoutPanelChapterControl.ResumeLayout(false);
            this.flowLayoutPanelChapterControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChapter;
        private System.Windows.Forms.SplitContainer splitContainerChapter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChapterControl;
        private System.Windows.Forms.TextBox textBoxChapter;
        private System.Windows.Forms.Button buttonClose;
    }
}
