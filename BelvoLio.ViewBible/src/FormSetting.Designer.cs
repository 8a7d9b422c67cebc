using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelvoLio.ViewBible
{
    partial class FormSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.buttonLarger = new System.Windows.Forms.Button();
            this.buttonSmaller = new System.Windows.Forms.Button();
            this.buttonLineFeed = new System.Windows.Forms.Button();
            this.splitContainerHelp = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFont = new System.Windows.Forms.Button();
            this.buttonColor = new System.Windows.Forms.Button();
            this.buttonVertical = new System.Windows.Forms.Button();
            this.buttonSwitch = new System.Windows.Forms.Button();
            this.buttonBible = new System.Windows.Forms.Button();
            this.buttonBibleAddDel = new System.Windows.Forms.Button();
            this.buttonLanguage = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonChildViewBible = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.richTextBoxHelp = new System.Windows.Forms.RichTextBox();
            this.splitContainerHelp.Panel1.SuspendLayout();
            this.splitContainerHelp.Panel2.SuspendLayout();
            this.splitContainerHelp.SuspendLayout();
            this.flowLayoutPanelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLarger
            // 
            this.buttonLarger.Location = new System.Drawing.Point(89, 3);
            this.buttonLarger.Name = "buttonLarger";
            this.buttonLarger.Size = new System.Drawing.Size(60, 27);
            this.buttonLarger.TabIndex = 1;
            this.buttonLarger.Text = "&L)大";
            this.buttonLarger.UseVisualStyleBackColor = true;
            this.buttonLarger.Click += new System.EventHandler(this.buttonLarger_Click);
            // 
            // buttonSmaller
            // 
            this.buttonSmaller.Location = new System.Drawing.Point(155, 3);
            this.buttonSmaller.Name = "buttonSmaller";
            this.buttonSmaller.Size = new System.Drawing.Size(60, 27);
            this.buttonSmaller.TabIndex = 2;
            this.buttonSmaller.Text = "&S)小";
            this.buttonSmaller.UseVisualStyleBackColor = true;
            this.buttonSmaller.Click += new System.EventHandler(this.buttonSmaller_Click);
            // 
            // buttonLineFeed
            // 
            this.buttonLineFeed.Location = new System.Drawing.Point(221, 3);
            this.buttonLineFeed.Name = "buttonLineFeed";
            this.buttonLineFeed.Size = new System.Drawing.Size(80, 27);
            this.buttonLineFeed.TabIndex = 3;
            this.buttonLineFeed.Text = "&F)改行";
            this.buttonLineFeed.UseVisualStyleBackColor = true;
            this.buttonLineFeed.Click += new System.EventHandler(this.buttonLineFeed_Click);
            // 
            // splitContainerHelp
            // 
            this.splitContainerHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerHelp.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerHelp.IsSplitterFixed = true;
            this.splitContainerHelp.Location = new System.Drawing.Point(0, 0);
            this.splitContainerHelp.Name = "splitContainerHelp";
            this.splitContainerHelp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerHelp.Panel1
            // 
            this.splitContainerHelp.Panel1.Controls.Add(this.flowLayoutPanelSettings);
            // 
            // splitContainerHelp.Panel2
            // 
            this.splitContainerHelp.Panel2.Controls.Add(this.richTextBoxHelp);
            this.splitContainerHelp.Size = new System.Drawing.Size(784, 188);
            this.splitContainerHelp.SplitterDistance = 65;
            this.splitContainerHelp.TabIndex = 4;
            // 
            // flowLayoutPanelSettings
            // 
            this.flowLayoutPanelSettings.Controls.Add(this.buttonFont);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonLarger);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonSmaller);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonLineFeed);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonColor);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonVertical);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonSwitch);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonBible);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonBibleAddDel);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonLanguage);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonRegister);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonChildViewBible);
            this.flowLayoutPanelSettings.Controls.Add(this.buttonClose);
            this.flowLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSettings.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
            this.flowLayoutPanelSettings.Size = new System.Drawing.Size(784, 65);
            this.flowLayoutPanelSettings.TabIndex = 0;
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(3, 3);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(80, 27);
            this.buttonFont.TabIndex = 0;
            this.buttonFont.Text = "&O)書体";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // buttonColor
            // 
            this.buttonColor.Location = new System.Drawing.Point(307, 3);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(60, 27);
            this.buttonColor.TabIndex = 4;
            this.buttonColor.Text = "&C)色";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonVertical
            // 
            this.buttonVertical.Location = new System.Drawing.Point(373, 3);
            this.buttonVertical.Name = "buttonVertical";
            this.buttonVertical.Size = new System.Drawing.Size(80, 27);
            this.buttonVertical.TabIndex = 6;
            this.buttonVertical.Text = "&V)縦書";
            this.buttonVertical.UseVisualStyleBackColor = true;
            this.buttonVertical.Click += new System.EventHandler(this.buttonVertical_Click);
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.Location = new System.Drawing.Point(459, 3);
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.Size = new System.Drawing.Size(80, 27);
            this.buttonSwitch.TabIndex = 6;
            this.buttonSwitch.Text = "&W)切替";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // buttonBible
            // 
            this.buttonBible.Location = new System.Drawing.Point(545, 3);
            this.buttonBible.Name = "buttonBible";
            this.buttonBible.Size = new System.Drawing.Size(200, 27);
            this.buttonBible.TabIndex = 7;
            this.buttonBible.Text = "&B) 聖書 選択";
            this.buttonBible.UseVisualStyleBackColor = true;
            this.buttonBible.Click += new System.EventHandler(this.buttonBible_Click);
            // 
            // buttonBibleAddDel
            // 
            this.buttonBibleAddDel.Location = new System.Drawing.Point(3, 36);
            this.buttonBibleAddDel.Name = "buttonBibleAddDel";
            this.buttonBibleAddDel.Size = new System.Drawing.Size(140, 27);
            this.buttonBibleAddDel.TabIndex = 8;
            this.buttonBibleAddDel.Text = "&D)聖書 追加/削除";
            this.buttonBibleAddDel.UseVisualStyleBackColor = true;
            this.buttonBibleAddDel.Click += new System.EventHandler(this.buttonBibleAddDel_Click);
            // 
            // buttonLanguage
            // 
            this.buttonLanguage.Location = new System.Drawing.Point(149, 36);
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.Size = new System.Drawing.Size(100, 27);
            this.buttonLanguage.TabIndex = 9;
            this.buttonLanguage.Text = "&UI 言語";
            this.buttonLanguage.UseVisualStyleBackColor = true;
            this.buttonLanguage.Click += new System.EventHandler(this.buttonLanguage_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(255, 36);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(80, 27);
            this.buttonRegister.TabIndex = 10;
            this.buttonRegister.Text = "&R)登録";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonChildViewBible
            // 
            this.buttonChildViewBible.Location = new System.Drawing.Point(341, 36);
            this.buttonChildViewBible.Name = "buttonChildViewBible";
            this.buttonChildViewBible.Size = new System.Drawing.Size(130, 27);
            this.buttonChildViewBible.TabIndex = 13;
            this.buttonChildViewBible.Text = "&H)聖書 閲覧 子";
            this.buttonChildViewBible.UseVisualStyleBackColor = true;
            this.buttonChildViewBible.Click += new System.EventHandler(this.buttonChildViewBible_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(477, 36);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 27);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "&E)閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // richTextBoxHelp
            // 
            this.richTextBoxHelp.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxHelp.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxHelp.Name = "richTextBoxHelp";
            this.richTextBoxHelp.ReadOnly = true;
            this.richTextBoxHelp.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxHelp.Size = new System.Drawing.Size(784, 119);
            this.richTextBoxHelp.TabIndex = 12;
            this.richTextBoxHelp.Text = "";
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 188);
            this.Controls.Add(this.splitContainerHelp);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
            this.splitContainerHelp.Panel1.ResumeLayout(false);
            this.splitContainerHelp.Panel2.ResumeLayout(false);
            this.splitContainerHelp.ResumeLayout(false);
            this.flowLayoutPanelSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Button buttonLarger;
        private Button buttonSmaller;
        private Button buttonLineFeed;
        private SplitContainer splitContainerHelp;
        private FlowLayoutPanel flowLayoutPanelSettings;
        private Button buttonFont;
        private RichTextBox richTextBoxHelp;
        private Button buttonClose;
        private Button buttonRegister;
        private Button buttonBible;
        private Button buttonColor;
        private Button buttonVertical;
        private Button buttonSwitch;
        private Button buttonBibleAddDel;
        private Button buttonLanguage;
        private Button buttonChildViewBible;
    }
}
