/*
 * Chapter picker for the book at Properties.Settings.Default.IndexBook. It offers one button per
 * entry of the owner's ListChapterNumStr, and a text box that takes a chapter or a chapter and a
 * verse. Both paths write zero-based IndexChapter and IndexVerse into the settings. Every close
 * runs FormChapter_FormClosing, so a text box entry that parses is applied last and overrides a
 * clicked button, while an empty or invalid entry leaves the settings as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelvoLio.ViewBible
{
	/// <summary>
	/// Summary description for FormChapter.
	/// </summary>
	public partial class FormChapter : Form
	{
		private const int c_ButtonWidth = 52;

		private const int c_ButtonHeight = 36;

		private FormViewBible g_FormViewBible;

		/// <summary>
		/// Chapter buttons in order, so a list index is a zero-based chapter; Count is also the
		/// upper bound for a typed chapter.
		/// </summary>
		private List<Button> g_ListChapterButton = new List<Button>();

		private Padding g_Margin = new Padding(0);

		public FormChapter(FormViewBible fvb)
		{
			this.InitializeComponent();
			this.g_FormViewBible = fvb;
			this.SetDialogFont();
			this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
			this.flowLayoutPanelChapter.VerticalScroll.Maximum = 0;
			this.flowLayoutPanelChapter.AutoScroll = true;
			this.UpdateUIText();
			this.SetupButtons();
		}

		public void Cancel()
		{
			this.Close();
		}

		/// <summary>
		/// Setting Font can rescale child controls, so the text box and close button sizes are
		/// saved first and restored afterwards.
		/// </summary>
		private void SetDialogFont()
		{
			System.Drawing.Size textSize = this.textBoxChapter.Size;
			System.Drawing.Size buttonSize = this.buttonClose.Size;
			this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
			this.textBoxChapter.Size = textSize;
			this.buttonClose.Size = buttonSize;
		}

		/// <summary>
		/// Fixed-size, zero-margin buttons labelled one-based (index 0 shows 1); the current
		/// chapter's button starts disabled.
		/// </summary>
		private void SetupButtons()
		{
			for (int indexChapter = 0; indexChapter < this.g_FormViewBible.ListChapterNumStr.Count; indexChapter++)
			{
				Button buttonChapter = new Button();
				buttonChapter.Width = FormChapter.c_ButtonWidth;
				buttonChapter.Height = FormChapter.c_ButtonHeight;
				buttonChapter.Margin = this.g_Margin;
				buttonChapter.Text = (indexChapter + 1).ToString();
				buttonChapter.Click += this.button_Click;
				if (indexChapter.Equals(Properties.Settings.Default.IndexChapter))
				{
					buttonChapter.Enabled = false;
				}
				this.flowLayoutPanelChapter.Controls.Add(buttonChapter);
				this.g_ListChapterButton.Add(buttonChapter);
			}
		}

		private void UpdateUIText()
		{
			this.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("ChangeChapter") + " - " + this.g_FormViewBible.ListNameBook[Properties.Settings.Default.IndexBook] + " - " + (Properties.Settings.Default.IndexChapter + 1).ToString();
			this.buttonClose.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");
		}

		/// <summary>
		/// Splitting on both the ASCII and the full-width space and keeping the longer result lets
		/// either one separate the chapter from the verse. For example, with 3 16 and an ASCII
		/// space the ASCII split has two parts and the other has one. More than one separator gives
		/// over two parts, which returns false.
		/// </summary>
		private bool GoToChapterVerse()
		{
			string[] arrayVerse;
			string[] arraySplitBySpace = this.textBoxChapter.Text.Split(new char[] { ' ' });
			string[] arraySplitByFullWidthSpace = this.textBoxChapter.Text.Split(new char[] { '　' });
			if (arraySplitBySpace.Length < 1 || arraySplitBySpace.Length > 2)
			{
				return false;
			}
			if (arraySplitByFullWidthSpace.Length < 1 || arraySplitByFullWidthSpace.Length > 2)
			{
				return false;
			}
			if (arraySplitBySpace.Length > arraySplitByFullWidthSpace.Length)
			{
				arrayVerse = arraySplitBySpace;
			}
			else
			{
				arrayVerse = arraySplitByFullWidthSpace;
			}
			for (int index = 0; index < arrayVerse.Length; index++)
			{
				arrayVerse[index] = Utility.ConvertFullToHalfNumberString(arrayVerse[index]);
			}
			// An empty box or a non-number makes int.Parse throw, and the catch returns false.
			// Example: 3 16 stores IndexChapter 2 and IndexVerse 15 when there are at least 3
			// chapter buttons and 16 ListVerseStr entries.
			int chapterNumber = -1;
			int verseNumber = -1;
			try
			{
				chapterNumber = int.Parse(arrayVerse[0]);
				if (this.g_ListChapterButton.Count < chapterNumber || chapterNumber < 1)
				{
					return false;
				}
				if (arrayVerse.Length > 1)
				{
					verseNumber = int.Parse(arrayVerse[1]);
					if (verseNumber < 1 || verseNumber > this.g_FormViewBible.ListVerseStr.Count)
					{
						return false;
					}
					Properties.Settings.Default.IndexVerse = verseNumber - 1;
				}
				else
				{
					Properties.Settings.Default.IndexVerse = 0;
				}
				// Written only once the verse is checked, so a bad verse leaves the chapter as it was.
				Properties.Settings.Default.IndexChapter = chapterNumber - 1;
			}
			catch
			{
				return false;
			}
			return true;
		}

		// Event
		private void button_Click(object sender, EventArgs e)
		{
			// IndexChapter stays -1 only if the sender is not a chapter button; the close still
			// lets a valid text entry win.
			Properties.Settings.Default.IndexChapter = -1;
			for (int index = 0; index < this.g_ListChapterButton.Count; index++)
			{
				this.g_ListChapterButton[index].Enabled = true;
				if (sender.Equals(this.g_ListChapterButton[index]))
				{
					Properties.Settings.Default.IndexChapter = index;
					Properties.Settings.Default.IndexVerse = 0;
					this.Close();
				}
			}
		}

		private void FormChapter_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.GoToChapterVerse();
		}

		private void textBoxChapter_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter is marked handled so it doesn't reach the text box. The form stays open on an
			// invalid entry; on a valid one, FormClosing parses the same text again.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				if (this.GoToChapterVerse())
				{
					this.Close();
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.GoToChapterVerse();
			this.Close();
		}
	}
}
