namespace BelvoLio.ViewBible
{
    partial class FormFind
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFind));
            this.splitContainerFind = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelFind = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelDivide = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonSwitch = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridViewFind = new System.Windows.Forms.DataGridView();
            this.ColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIndexBook = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBook = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChapter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVerse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainerFind.Panel1.SuspendLayout();
            this.splitContainerFind.Panel2.SuspendLayout();
            this.splitContainerFind.SuspendLayout();
            this.flowLayoutPanelFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFind)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerFind
            // 
            this.splitContainerFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFind.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerFind.IsSplitterFixed = true;
            this.splitContainerFind.Location = new System.Drawing.Point(0, 0);
            this.splitContainerFind.Name = "splitContainerFind";
            this.splitContainerFind.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerFind.Panel1
            // 
            this.splitContainerFind.Panel1.Controls.Add(this.flowLayoutPanelFind);
            // 
            // splitContainerFind.Panel2
            // 
            this.splitContainerFind.Panel2.Controls.Add(this.dataGridViewFind);
            this.splitContainerFind.Size = new System.Drawing.Size(784, 188);
            this.splitContainerFind.SplitterDistance = 30;
            this.splitContainerFind.TabIndex = 0;
            // 
            // flowLayoutPanelFind
            // 
            this.flowLayoutPanelFind.Controls.Add(this.textBoxFind);
            this.flowLayoutPanelFind.Controls.Add(this.buttonFind);
            this.flowLayoutPanelFind.Controls.Add(this.labelCount);
            this.flowLayoutPanelFind.Controls.Add(this.labelDivide);
            this.flowLayoutPanelFind.Controls.Add(this.labelTotal);
            this.flowLayoutPanelFind.Controls.Add(this.buttonSwitch);
            this.flowLayoutPanelFind.Controls.Add(this.buttonClose);
            this.flowLayoutPanelFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFind.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelFind.Name = "flowLayoutPanelFind";
            this.flowLayoutPanelFind.Size = new System.Drawing.Size(784, 30);
            this.flowLayoutPanelFind.TabIndex = 0;
            // 
            // textBoxFind
            // 
            this.textBoxFind.Location = new System.Drawing.Point(3, 4);
            this.textBoxFind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(400, 24);
            this.textBoxFind.TabIndex = 0;
            this.textBoxFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFind_KeyPress);
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(409, 3);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 27);
            this.buttonFind.TabIndex = 1;
            this.buttonFind.Text = "&F)検索";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(490, 7);
            this.labelCount.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(48, 18);
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = "99999";
            this.labelCount.Visible = false;
            // 
            // labelDivide
            // 
            this.labelDivide.AutoSize = true;
            this.labelDivide.Location = new System.Drawing.Point(538, 7);
            this.labelDivide.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.labelDivide.Name = "labelDivide";
            this.labelDivide.Size = new System.Drawing.Size(12, 18);
            this.labelDivide.TabIndex = 3;
            this.labelDivide.Text = "/";
            this.labelDivide.Visible = false;
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new System.Drawing.Point(550, 7);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(0, 7, 3, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(48, 18);
            this.labelTotal.TabIndex = 4;
            this.labelTotal.Text = "99999";
            this.labelTotal.Visible = false;
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.Location = new System.Drawing.Point(604, 3);
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.Size = new System.Drawing.Size(75, 27);
            this.buttonSwitch.TabIndex = 5;
            this.buttonSwitch.Text = "&W)切替";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(685, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 27);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "&E)閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dataGridViewFind
            // 
            this.dataGridViewFind.AllowUserToAddRows = false;
            this.dataGridViewFind.AllowUserToDeleteRows = false;
            this.dataGridViewFind.AllowUserToResizeRows = false;
            this.dataGridViewFind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNumber,
            this.ColumnIndexBook,
            this.ColumnBook,
            this.ColumnChapter,
            this.ColumnVerse,
            this.ColumnText});
            this.dataGridViewFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFind.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFind.MultiSelect = false;
            this.dataGridViewFind.Name = "dataGridViewFind";
            this.dataGridViewFind.RowHeadersVisible = false;
            this.dataGridViewFind.Size = new System.Drawing.Size(784, 154);
            this.dataGridViewFind.TabIndex = 9;
            this.dataGridViewFind.SelectionChanged += new System.EventHandler(this.dataGridViewFind_SelectionChanged);
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.HeaderText = "番号";
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.Width = 70;
            // 
            // ColumnIndexBook
            // 
            this.ColumnIndexBook.HeaderText = "";
            this.ColumnIndexBook.MinimumWidth = 2;
            this.ColumnIndexBook.Name = "ColumnIndexBook";
            this.ColumnIndexBook.ReadOnly = true;
            this.ColumnIndexBook.Width = 2;
            // 
            // ColumnBook
            // 
            this.ColumnBook.HeaderText = "書";
            this.ColumnBook.Name = "ColumnBook";
            this.ColumnBook.ReadOnly = true;
            this.ColumnBook.Width = 130;
            // 
            // ColumnChapter
            // 
            this.ColumnChapter.HeaderText = "章";
            this.ColumnChapter.Name = "ColumnChapter";
            this.ColumnChapter.ReadOnly = true;
            this.ColumnChapter.Width = 60;
            // 
            // ColumnVerse
            // 
            this.ColumnVerse.HeaderText = "節";
            this.ColumnVerse.Name = "ColumnVerse";
            this.ColumnVerse.ReadOnly = true;
            this.ColumnVerse.Width = 50;
            // 
            // ColumnText
            // 
            this.ColumnText.HeaderText = "文";
            this.ColumnText.Name = "ColumnText";
            this.ColumnText.ReadOnly = true;
            this.ColumnText.Width = 450;
            // 
            // FormFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 188);
            this.Controls.Add(this.splitContainerFind);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormFind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "検索";
            this.SizeChanged += new System.EventHandler(this.FormFind_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFind_FormClosing);
            this.splitContainerFind.Panel1.ResumeLayout(false);
            this.splitContainerFind.Panel2.ResumeLayout(false);
            this.splitContainerFind.ResumeLayout(false);
            this.flowLayoutPanelFind.ResumeLayout(false);
            this.flowLayoutPanelFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFind)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerFind;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFind;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.DataGridView dataGridViewFind;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelDivide;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndexBook;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBook;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVerse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnText;
        private System.Windows.Forms.Button buttonSwitch;
    }
}
