namespace BelvoLio.ViewBible
{
    partial class FormViewBible
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormViewBible ) );
            this.splitContainerBase = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelControl = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonBook = new System.Windows.Forms.Button();
            this.buttonChapter = new System.Windows.Forms.Button();
            this.buttonFind = new System.Windows.Forms.Button();
            this.buttonMemo = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.buttonSwitch = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.pictureBoxBible = new System.Windows.Forms.PictureBox();
            this.richTextBoxBible = new System.Windows.Forms.RichTextBox();
            this.splitContainerBase.Panel1.SuspendLayout();
            this.splitContainerBase.Panel2.SuspendLayout();
            this.splitContainerBase.SuspendLayout();
            this.flowLayoutPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBible)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerBase
            // 
            resources.ApplyResources( this.splitContainerBase, "splitContainerBase" );
            this.splitContainerBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerBase.Name = "splitContainerBase";
            // 
            // splitContainerBase.Panel1
            // 
            this.splitContainerBase.Panel1.Controls.Add( this.flowLayoutPanelControl );
            // 
            // splitContainerBase.Panel2
            // 
            this.splitContainerBase.Panel2.Controls.Add( this.pictureBoxBible );
            this.splitContainerBase.Panel2.Controls.Add( this.richTextBoxBible );
            this.splitContainerBase.Panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.splitContainerBase.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler( this.Panel2_MouseMove );
            this.splitContainerBase.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Panel2_MouseDown );
            this.splitContainerBase.Panel2.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Panel2_MouseUp );
            this.splitContainerBase.TabStop = false;
            // 
            // flowLayoutPanelControl
            // 
            this.flowLayoutPanelControl.Controls.Add( this.buttonBook );
            this.flowLayoutPanelControl.Controls.Add( this.buttonChapter );
            this.flowLayoutPanelControl.Controls.Add( this.buttonFind );
            this.flowLayoutPanelControl.Controls.Add( this.buttonMemo );
            this.flowLayoutPanelControl.Controls.Add( this.buttonSetting );
            this.flowLayoutPanelControl.Controls.Add( this.buttonSwitch );
            this.flowLayoutPanelControl.Controls.Add( this.buttonExit );
            resources.ApplyResources( this.flowLayoutPanelControl, "flowLayoutPanelControl" );
            this.flowLayoutPanelControl.Name = "flowLayoutPanelControl";
            // 
            // buttonBook
            // 
            this.buttonBook.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonBook, "buttonBook" );
            this.buttonBook.Name = "buttonBook";
            this.buttonBook.UseVisualStyleBackColor = true;
            this.buttonBook.Click += new System.EventHandler( this.buttonBook_Click );
            // 
            // buttonChapter
            // 
            this.buttonChapter.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonChapter, "buttonChapter" );
            this.buttonChapter.Name = "buttonChapter";
            this.buttonChapter.UseVisualStyleBackColor = true;
            this.buttonChapter.Click += new System.EventHandler( this.buttonChapter_Click );
            // 
            // buttonFind
            // 
            this.buttonFind.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonFind, "buttonFind" );
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler( this.buttonFind_Click );
            // 
            // buttonMemo
            // 
            this.buttonMemo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonMemo, "buttonMemo" );
            this.buttonMemo.Name = "buttonMemo";
            this.buttonMemo.UseVisualStyleBackColor = true;
            this.buttonMemo.Click += new System.EventHandler( this.buttonMemo_Click );
            // 
            // buttonSetting
            // 
            this.buttonSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonSetting, "buttonSetting" );
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler( this.buttonSetting_Click );
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonSwitch, "buttonSwitch" );
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler( this.buttonSwitch_Click );
            // 
            // buttonExit
            // 
            this.buttonExit.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this.buttonExit, "buttonExit" );
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler( this.buttonExit_Click );
            // 
            // pictureBoxBible
            // 
            resources.ApplyResources( this.pictureBoxBible, "pictureBoxBible" );
            this.pictureBoxBible.Name = "pictureBoxBible";
            this.pictureBoxBible.TabStop = false;
            // 
            // richTextBoxBible
            // 
            this.richTextBoxBible.BackColor = System.Drawing.Color.MintCream;
            this.richTextBoxBible.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxBible.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources( this.richTextBoxBible, "richTextBoxBible" );
            this.richTextBoxBible.Name = "richTextBoxBible";
            this.richTextBoxBible.ReadOnly = true;
            this.richTextBoxBible.TabStop = false;
            this.richTextBoxBible.SizeChanged += new System.EventHandler( this.richTextBoxBible_SizeChanged );
            // 
            // FormViewBible
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.splitContainerBase );
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Name = "FormViewBible";
            this.Load += new System.EventHandler( this.FormViewBible_Load );
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler( this.FormViewBible_MouseWheel );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormViewBible_FormClosing );
            this.splitContainerBase.Panel1.ResumeLayout( false );
            this.splitContainerBase.Panel2.ResumeLayout( false );
            this.splitContainerBase.ResumeLayout( false );
            this.flowLayoutPanelControl.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBible)).EndInit();
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.SplitContainer splitContainerBase;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelControl;
        private System.Windows.Forms.Button buttonBook;
        private System.Windows.Forms.Button buttonChapter;
        private System.Windows.Forms.RichTextBox richTextBoxBible;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonMemo;
        private System.Windows.Forms.Button buttonSwitch;
        private System.Windows.Forms.PictureBox pictureBoxBible;
    }
}
