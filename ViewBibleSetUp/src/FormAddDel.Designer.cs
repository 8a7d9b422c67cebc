namespace ViewBibleSetUp {
    partial class FormAddDel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAddDel;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.CheckBox checkBoxDelete;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddDel));
            this.flowLayoutPanelAddDel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelNote = new System.Windows.Forms.Label();
            this.checkBoxDelete = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelAddDel.SuspendLayout();
            this.SuspendLayout();
            //
            // flowLayoutPanelAddDel
            //
            this.flowLayoutPanelAddDel.Controls.Add(this.labelNote);
            this.flowLayoutPanelAddDel.Controls.Add(this.checkBoxDelete);
            this.flowLayoutPanelAddDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAddDel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelAddDel.Name = "flowLayoutPanelAddDel";
            this.flowLayoutPanelAddDel.Size = new System.Drawing.Size(384, 262);
            this.flowLayoutPanelAddDel.TabIndex = 0;
            //
            // labelNote
            //
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(3, 0);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(252, 18);
            this.labelNote.TabIndex = 0;
            this.labelNote.Text = "１つ以上の聖書データを追加してください。";
            //
            // checkBoxDelete
            //
            this.checkBoxDelete.AutoSize = true;
            this.checkBoxDelete.Location = new System.Drawing.Point(261, 3);
            this.checkBoxDelete.Name = "checkBoxDelete";
            this.checkBoxDelete.Size = new System.Drawing.Size(57, 22);
            this.checkBoxDelete.TabIndex = 1;
            this.checkBoxDelete.Text = "削除";
            this.checkBoxDelete.UseVisualStyleBackColor = true;
            this.checkBoxDelete.CheckedChanged += new System.EventHandler(this.checkBoxDelete_CheckedChanged);
            //
            // FormAddDel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanelAddDel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddDel";
            this.Text = "聖書 追加 / 削除";
            this.Load += new System.EventHandler(this.FormAddDel_Load);
            this.flowLayoutPanelAddDel.ResumeLayout(false);
            this.flowLayoutPanelAddDel.PerformLayout();
            this.ResumeLayout(false);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddDel_FormClosing);

        }
        #endregion
    }
}
