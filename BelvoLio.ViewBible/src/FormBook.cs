/*
 * Lists every book of the viewer's current bible as a button in a scrolling flow panel, followed
 * by a close button. The viewer passed to the constructor supplies the dialog font, the book names
 * and the localized texts. On load the buttons are built and the current book's button is
 * disabled. A book click writes that book's index to the shared settings and closes the form,
 * while the close button or Esc closes it without touching IndexBook.
 */
namespace BelvoLio.ViewBible
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one button per book of the shown Bible; clicking one stores its index in IndexBook
    /// and closes the dialog. FormViewBible then shows chapter 1 of that book.
    /// </summary>
    public class FormBook : Form
    {
        private FormViewBible g_FormViewBible;
        /// <summary>
        /// Buttons are added in book order, so a button's position in this list is the zero-based
        /// index of its book.
        /// </summary>
        private List<Button> g_ListBookButton = new List<Button>();
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanelBook;
        private Button g_ButtonClose = new Button();

        public FormBook(FormViewBible fvb)
        {
            this.InitializeComponent();
            this.g_FormViewBible = fvb;
            // This runs after InitializeComponent, so the size handed over is the designer's
            // 11.25, and the font returned replaces the designer font.
            this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
        }

        private void buttonBook_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.g_ListBookButton.Count; i++)
            {
                // The sender is matched by reference, and the position where it matches is the
                // book index that gets stored.
                if (sender.Equals(this.g_ListBookButton[i]))
                {
                    Properties.Settings.Default.IndexBook = i;
                    base.Close();
                }
            }
        }

        private void FormBook_Load(object sender, EventArgs e)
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
            this.flowLayoutPanelBook = new FlowLayoutPanel();
            base.SuspendLayout();
            this.flowLayoutPanelBook.AutoScroll = true;
            this.flowLayoutPanelBook.Dock = DockStyle.Fill;
            this.flowLayoutPanelBook.Name = "flowLayoutPanelBook";
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(784, 412);
            base.Controls.Add(this.flowLayoutPanelBook);
            this.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormBook";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.FormBook_Load);
            base.ResumeLayout(false);
        }

        private void SetupButtons()
        {
            for (int i = 0; i < this.g_FormViewBible.ListNameBook.Count; i++)
            {
                Button item = new Button();
                // Three buttons fit side by side; 27 pixels high as in FormBible.
                item.Width = (base.ClientSize.Width - 40) / 3;
                item.Height = 27;
                // Numbering starts at one, so book 0 reads "1) " followed by its name.
                item.Text = (i + 1).ToString() + ") " + this.g_FormViewBible.ListNameBook[i];
                item.TextAlign = ContentAlignment.MiddleLeft;
                item.Click += new EventHandler(this.buttonBook_Click);
                // The book already shown cannot be picked again.
                if (i.Equals(Properties.Settings.Default.IndexBook))
                {
                    item.Enabled = false;
                }
                this.flowLayoutPanelBook.Controls.Add(item);
                this.g_ListBookButton.Add(item);
            }
            // The close button takes the same size and follows the last book in the flow.
            this.g_ButtonClose.Width = (base.ClientSize.Width - 40) / 3;
            this.g_ButtonClose.Height = 27;
            this.flowLayoutPanelBook.Controls.Add(this.g_ButtonClose);
            // Esc closes the dialog without changing the book.
            base.CancelButton = this.g_ButtonClose;
        }

        private void UpdateUIText()
        {
            base.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("SelectBook");
            this.g_ButtonClose.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");
        }
    }
}
