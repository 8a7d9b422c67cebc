/*
 * Searches the currently selected bible for verses that contain every typed word, lists the hits
 * in a grid, and shows the selected hit in the owning FormViewBible. Find reads the "V" elements
 * of the owner's current XDocument and adds one row per matching verse. Selecting a row sends
 * zero-based book, chapter and verse indexes back to the owner through ShowVerses. On closing, the
 * window's normal bounds are stored in the settings and the owner is notified through FindClosing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;
using Microsoft.Win32;

namespace BelvoLio.ViewBible
{
    public partial class FormFind : Form
    {
        /// <summary>
        /// The owning viewer supplies the title, fonts, resource strings, the bible documents and
        /// book names, and receives the verse to show. It is dereferenced from the constructor
        /// onward.
        /// </summary>
        private FormViewBible g_FormViewBible = null;

        /// <summary>
        /// Holds the text box size at the designer's baseline form width. SetDialogFont captures it
        /// and FormFind_SizeChanged grows or shrinks the box from it.
        /// </summary>
        private Size g_SizeTextBoxFind = new Size(350, 0);

        public FormFind(FormViewBible formViewBible)
        {
            InitializeComponent();

            // Must be set before SetDialogFont and SetUiString, because both read from the owner.
            g_FormViewBible = formViewBible;

            SetDialogFont();

            SetUiString();
        }

        /// <summary>
        /// Ctrl+F で検索文字列の入力欄に移動する
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The Control modifier is detected by masking keyData with Keys.Control, and the plain
            // key is extracted by masking it with Keys.KeyCode.
            bool blControl = false;
            int intKeyData = (int)keyData;
            if ((intKeyData & (int)Keys.Control) > 0)
            {
                blControl = true;
            }

            intKeyData = (intKeyData & (int)Keys.KeyCode);
            Keys keys = (Keys)intKeyData;
            switch (keys)
            {
                // A modifier key pressed on its own never triggers the shortcut.
                case Keys.Menu:
                case Keys.ControlKey:
                case Keys.ShiftKey:
                    break;

                default:
                    {
                        if (blControl)
                        {
                            switch (keys)
                            {
                                case Keys.F:
                                    textBoxFind.Focus();
                                    break;

                                default:
                                    break;
                            }
                        }

                        break;
                    }
            }

            // The key is always passed on to the base class, so Ctrl+F moves focus without
            // stopping normal dialog handling.
            return base.ProcessDialogKey(keyData);

        }

        // FormViewBible から呼ばれる, 初期化、テキストの設定
        public void BibleSwitched()
        {
            this.Text = g_FormViewBible.ViewBibleResourceManager.GetString("Find");
            // The bible name is appended only when IndexBible is a valid index into ListNameBible.
            // Otherwise the title is the resource string alone.
            if (g_FormViewBible.ListNameBible.Count > 0 &&
                g_FormViewBible.IndexBible < g_FormViewBible.ListNameBible.Count &&
                g_FormViewBible.IndexBible >= 0)
            {
                this.Text += " - " + g_FormViewBible.ListNameBible[g_FormViewBible.IndexBible];
            }
        }

        private void SetDialogFont()
        {
            // フォント変更前にサイズを保存しておく
            g_SizeTextBoxFind = textBoxFind.Size;
            Size sizeButtonFind = buttonFind.Size;
            Size sizeButtonSwitch = buttonSwitch.Size;
            Size sizeButtonClose = buttonClose.Size;

            // With AutoScaleMode set to Font, changing the font rescales the child controls. The
            // sizes are therefore saved before this call and restored after it.
            this.Font = g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);

            // フォント変更後にサイズを戻しておく
            textBoxFind.Size = g_SizeTextBoxFind;
            buttonFind.Size = sizeButtonFind;
            buttonSwitch.Size = sizeButtonSwitch;
            buttonClose.Size = sizeButtonClose;
        }

        private void SetUiString()
        {
            // Sets the window title through the same routine the owner calls when the bible
            // changes.
            BibleSwitched();

            buttonFind.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonFind");
            buttonSwitch.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonSwitch");
            buttonClose.Text = g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");

            // Columns are looked up by their designer Name. ColumnIndexBook gets no header because
            // it only carries the book index.
            dataGridViewFind.Columns["ColumnNumber"].HeaderText = g_FormViewBible.ViewBibleResourceManager.GetString("Number");
            dataGridViewFind.Columns["ColumnBook"].HeaderText = g_FormViewBible.ViewBibleResourceManager.GetString("Book");
            dataGridViewFind.Columns["ColumnChapter"].HeaderText = g_FormViewBible.ViewBibleResourceManager.GetString("Chapter");
            dataGridViewFind.Columns["ColumnVerse"].HeaderText = g_FormViewBible.ViewBibleResourceManager.GetString("Verse");
            dataGridViewFind.Columns["ColumnText"].HeaderText = g_FormViewBible.ViewBibleResourceManager.GetString("Text");
        }

        /// <summary>
        /// Clears the previous results and hides the position labels before checking the input, so
        /// an empty search leaves an empty grid.
        /// </summary>
        private void Find()
        {
            // 初期化
            labelCount.Visible = false;
            labelDivide.Visible = false;
            labelTotal.Visible = false;
            dataGridViewFind.Rows.Clear();

            // 検索文字列のチェック
            if (textBoxFind.Text.Length < 1)
            {
                return;
            }

            // 空白で検索文字列を配列に分ける
            string [] strLinesBlank1 = textBoxFind.Text.Split(' ');
            string [] strLinesBlank2 = textBoxFind.Text.Split('　');
            string [] strLinesBlank;
            if (strLinesBlank1.Length >= strLinesBlank2.Length)
            {
                strLinesBlank = strLinesBlank1;
            }
            else
            {
                strLinesBlank = strLinesBlank2;
            }

            if (strLinesBlank.Length < 1)
            {
                return;
            }

            // Each "V" element is expected to have children "t" (text), "b" (book number), "c"
            // (chapter) and "v" (verse).
            XDocument xdoc = g_FormViewBible.ListXdocBible[g_FormViewBible.IndexBible];
            var vs = from query in xdoc.Descendants("V") select query;
            int intFindCount = 0;
            List<String> listNameBook = g_FormViewBible.ListNameBook;
            // 訳文で検索する
            foreach (var v in vs)
            {
                string strVText = (string)v.Element("t");

                // 1 文内の全語句リストが見付かるかチェックする
                bool blHit = true;
                // A verse is a hit only if every term occurs somewhere in its text, in any order,
                // ignoring case. The loop stops at the first missing term.
                foreach (string strFind in strLinesBlank)
                {
                    int intIndex = strVText.IndexOf(strFind, StringComparison.OrdinalIgnoreCase);
                    if (intIndex < 0)
                    {
                        blHit = false;
                        break;
                    }
                }

                if (blHit)
                {
                    intFindCount ++;
                    int intBookNumber = (int)v.Element("b");
                    string strChapter = (string)v.Element("c");
                    string strVerse = (string)v.Element("v");
                    // The "b" value is one-based while ListNameBook is zero-based. Book 1 is
                    // therefore read from index 0, and that zero-based index is stored in the
                    // hidden second cell.
                    string strBook = listNameBook[intBookNumber - 1];
                    DataGridViewRow dgvr = new DataGridViewRow();
                    // 順番は設計時の列の順
                    AddTextCell(ref dgvr, string.Format("{0:000000}", intFindCount));
                    AddTextCell(ref dgvr, (intBookNumber - 1).ToString());
                    AddTextCell(ref dgvr, strBook);
                    AddTextCell(ref dgvr, strChapter);
                    AddTextCell(ref dgvr, strVerse);
                    AddTextCell(ref dgvr, strVText);
                    dataGridViewFind.Rows.Add(dgvr);
                }
            }

            // 見付かった数を表示する
            if (intFindCount > 0)
            {
                labelTotal.Text = intFindCount.ToString();
                // Selecting a cell in the first row raises SelectionChanged, which fills
                // labelCount and shows the first hit in the owner. Index 5 is the text column.
                dataGridViewFind.Rows[0].Cells[5].Selected = true;
                dataGridViewFind.Focus();
                labelCount.Visible = true;
                labelDivide.Visible = true;
                labelTotal.Visible = true;
            }
            return;
        }

        private void AddTextCell(ref DataGridViewRow dgvr, string text)
        {
            // Cells must be added in the designer's column order, because the selection handler
            // reads them back by position.
            DataGridViewTextBoxCell dgvtbc = new DataGridViewTextBoxCell();
            dgvtbc.Value = text;
            dgvr.Cells.Add(dgvtbc);
        }


        #region Event

        private void FormFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized or maximized window is first restored to Normal, so the saved location
            // and size are its normal bounds. A restored size below 400 by 113 is replaced with
            // 800 by 225.
            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
                if (this.Size.Width < 400 || this.Size.Height < 113) // 最小状態を調整
                {
                    this.Size = new Size(800, 225);
                }
            }
            // 現在の位置を保存
            Properties.Settings.Default.LocationFind = this.Location;

            // 現在のサイズを保存
            Properties.Settings.Default.SizeFind = this.Size;

            // Lets the owner react to this window closing.
            g_FormViewBible.FindClosing();
        }

        private void textBoxFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search. Marking the key as handled stops it from being processed
            // as a typed character.
            if (e.KeyChar != '\r') // Enter キーの処理
            {
                return;
            }
            e.Handled = true;
            Find();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            Find();
        }

        private void dataGridViewFind_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewFind.SelectedRows != null && dataGridViewFind.SelectedCells.Count > 0)
            {
                // labelCount shows the one-based position of the selected row, next to the total.
                int intSelectedRow = dataGridViewFind.SelectedCells[0].RowIndex;
                if (intSelectedRow < 0)
                {
                    return;
                }

                labelCount.Text = (intSelectedRow + 1).ToString();

                // Cells 1, 3 and 4 hold the book index, chapter and verse. The chapter and verse
                // are made zero-based, so chapter "3" verse "16" is sent as 2 and 15.
                int intBook = int.Parse(dataGridViewFind.Rows[intSelectedRow].Cells[1].Value.ToString());
                int intChapter = int.Parse(dataGridViewFind.Rows[intSelectedRow].Cells[3].Value.ToString()) - 1; // 章は 0 から
                int intVerse = int.Parse(dataGridViewFind.Rows[intSelectedRow].Cells[4].Value.ToString()) - 1; // 節は 0 から
                g_FormViewBible.ShowVerses(intBook, intChapter, intVerse);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormFind_SizeChanged(object sender, EventArgs e)
        {
            // 800 is the baseline form width. At width 1000 the offset is 200, so the text column
            // becomes 650 and the text box grows by 200. A narrower form gives a negative offset,
            // which shrinks the text box to no less than 0 and the column to its minimum width.
            int intX = this.Width - 800;
            textBoxFind.Width = Math.Max( 0, g_SizeTextBoxFind.Width + intX );
            dataGridViewFind.Columns["ColumnText"].Width = Math.Max( dataGridViewFind.Columns["ColumnText"].MinimumWidth, 450 + intX );
        }

        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            // Stores 1 in the IndexChild setting and brings the owner forward while leaving this
            // window open.
            Properties.Settings.Default.IndexChild = 1;
            g_FormViewBible.BringToFront();
        }

        #endregion

    }
}
