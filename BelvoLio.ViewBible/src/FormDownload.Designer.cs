namespace BelvoLio.ViewBible
{
	partial class FormDownload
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownload));
			this.flowLayoutPanelDownload = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBoxDelete = new System.Windows.Forms.CheckBox();
			this.progressBarDownload = new System.Windows.Forms.ProgressBar();
			this.backgroundWorkerDownload = new System.ComponentModel.BackgroundWorker();
			this.labelAddDelBible = new System.Windows.Forms.Label();
			this.flowLayoutPanelDownload.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanelDownload
			// 
			resources.ApplyResources(this.flowLayoutPanelDownload, "flowLayoutPanelDownload");
			this.flowLayoutPanelDownload.Controls.Add(this.labelAddDelBible);
			this.flowLayoutPanelDownload.Controls.Add(this.checkBoxDelete);
			this.flowLayoutPanelDownload.Controls.Add(this.progressBarDownload);
			this.flowLayoutPanelDownload.Name = "flowLayoutPanelDownload";
			// 
			// checkBoxDelete
			// 
			resources.ApplyResources(this.checkBoxDelete, "checkBoxDelete");
			this.checkBoxDelete.Name = "checkBoxDelete";
			this.checkBoxDelete.UseVisualStyleBackColor = true;
			this.checkBoxDelete.CheckedChanged += new System.EventHandler(this.checkBoxDelete_CheckedChanged);
			// 
			// progressBarDownload
			// 
			resources.ApplyResources(this.progressBarDownload, "progressBarDownload");
			this.progressBarDownload.Name = "progressBarDownload";
			// 
			// backgroundWorkerDownload
			// 
			this.backgroundWorkerDownload.WorkerReportsProgress = true;
			this.backgroundWorkerDownload.WorkerSupportsCancellation = true;
			this.backgroundWorkerDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownload_DoWork);
			this.backgroundWorkerDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDownload_RunWorkerCompleted);
			this.backgroundWorkerDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDownload_ProgressChanged);
			// 
			// labelAddDelBible
			// 
			resources.ApplyResources(this.labelAddDelBible, "labelAddDelBible");
			this.labelAddDelBible.Name = "labelAddDelBible";
			// 
			// FormDownload
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.flowLayoutPanelDownload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDownload";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FormDownload_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownload_FormClosing);
			this.flowLayoutPanelDownload.ResumeLayout(false);
			this.flowLayoutPanelDownload.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDownload;
		private System.Windows.Forms.ProgressBar progressBarDownload;
		private System.ComponentModel.BackgroundWorker backgroundWorkerDownload;
		private System.Windows.Forms.CheckBox checkBoxDelete;
		private System.Windows.Forms.Label labelAddDelBible;
	}
}
