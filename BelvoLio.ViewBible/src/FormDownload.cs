/*
 * Downloads Bible data files into the owner's PathBibleDataDirectory, or deletes them. Names and
 * file stems come from the comma-separated BibleNames and BibleFiles settings, paired by position.
 * The delete check box decides whether the buttons for missing files or for existing files are
 * enabled. A download click stores the index, Uri and path in fields that
 * backgroundWorkerDownload's DoWork and completion handler read. Closing during a download
 * requests a cancel, and a cancelled run deletes the target file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BelvoLio.ViewBible
{
	/// <summary>
	/// Summary description for FormDownload.
	/// </summary>
	public partial class FormDownload : Form
	{
		/// <summary>
		/// Buttons and the progress bar are the form width less this many pixels.
		/// </summary>
		private const int c_WidthSubtract = 30;

		private FormViewBible g_FormViewBible;

		private List<Button> g_ListBibleButton = new List<Button>();

		private Button g_ButtonClose = new Button();

		private Uri g_Uri;
		/// <summary>
		/// g_IndexBible and g_Path are set by a download click and reset after a successful run;
		/// FormDownload_FormClosing reads them to decide whether to cancel.
		/// </summary>
		private string g_Path = string.Empty;

		private int g_IndexBible = -1;

		private bool g_Delete;

		public FormDownload(FormViewBible fvb)
		{
			this.InitializeComponent();

			this.g_FormViewBible = fvb;

			this.Font = this.g_FormViewBible.GetOurDefaultDlgFont(this.Font.Size);
		}

		private void SetupControls()
		{
			this.labelAddDelBible.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("LabelAddDelBible");
			this.checkBoxDelete.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("Delete");
			this.progressBarDownload.Width = this.Width - c_WidthSubtract;
			this.progressBarDownload.Visible = false;
			// BibleFiles needs an entry for each BibleNames entry, since both are indexed by
			// button position. Example: stem abc is checked as abc.xblq, and if present its button
			// starts disabled.
			string[] arrayBibleFile = Properties.Settings.Default.BibleFiles.Split(new char[] { ',' });
			bool[] dataExists = new bool[arrayBibleFile.Length];
			for (int index = 0; index < arrayBibleFile.Length; index++)
			{
				string fileName = arrayBibleFile[index] + ".xblq";
				string pathName = Path.Combine(this.g_FormViewBible.PathBibleDataDirectory, fileName);
				dataExists[index] = File.Exists(pathName);
			}
			string[] arrayBibleName = Properties.Settings.Default.BibleNames.Split(new char[] { ',' });
			for (int index = 0; index < arrayBibleName.Length; index++)
			{
				Button buttonBible = new Button();
				buttonBible.Width = this.Width - c_WidthSubtract;
				buttonBible.Height = 27;
				// The ampersand makes the digit an access key, so Alt+0 picks the first Bible.
				buttonBible.Text = "&" + index.ToString() + ") " + arrayBibleName[index];
				buttonBible.Click += this.button_Click;
				buttonBible.Enabled = !dataExists[index];
				this.flowLayoutPanelDownload.Controls.Add(buttonBible);
				this.g_ListBibleButton.Add(buttonBible);
			}
			this.g_ButtonClose.Width = this.Width - c_WidthSubtract;
			this.g_ButtonClose.Height = 27;
			this.flowLayoutPanelDownload.Controls.Add(this.g_ButtonClose);
			this.CancelButton = this.g_ButtonClose;
		}

		/// <summary>
		/// Recomputes every Bible button from the disk, which in delete mode means the file exists
		/// and otherwise that it is missing. It also unlocks what DisableControls locked.
		/// </summary>
		private void UpdateButtons()
		{
			this.checkBoxDelete.Enabled = true;
			string[] arrayBibleFile = Properties.Settings.Default.BibleFiles.Split(new char[] { ',' });
			for (int index = 0; index < this.g_ListBibleButton.Count; index++)
			{
				string fileName = arrayBibleFile[index] + ".xblq";
				string pathName = Path.Combine(this.g_FormViewBible.PathBibleDataDirectory, fileName);
				if (this.g_Delete)
				{
					this.g_ListBibleButton[index].Enabled = File.Exists(pathName);
				}
				else
				{
					this.g_ListBibleButton[index].Enabled = !File.Exists(pathName);
				}
			}
			this.g_ButtonClose.Enabled = true;
		}

		private void DisableControls()
		{
			this.checkBoxDelete.Enabled = false;
			for (int index = 0; index < this.g_ListBibleButton.Count; index++)
			{
				this.g_ListBibleButton[index].Enabled = false;
			}
			this.g_ButtonClose.Enabled = false;
		}

		private void UpdateUIText()
		{
			this.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("TitleDownloadDeleteBibleData");
			this.g_ButtonClose.Text = this.g_FormViewBible.ViewBibleResourceManager.GetString("ButtonClose");
		}

		// Events
		private void FormDownload_Load(object sender, EventArgs e)
		{
			this.SetupControls();
			this.UpdateUIText();
		}

		private void button_Click(object sender, EventArgs e)
		{
			string[] arrayBibleFile = Properties.Settings.Default.BibleFiles.Split(new char[] { ',' });
			for (int index = 0; index < this.g_ListBibleButton.Count; index++)
			{
				// Only an enabled button acts. Delete removes the file at once. Download fetches
				// BibleDataUrl plus stem plus .xml and saves it as stem plus .xblq.
				if (this.g_ListBibleButton[index].Enabled && sender.Equals(this.g_ListBibleButton[index]))
				{
					if (this.g_Delete)
					{
						File.Delete(Path.Combine(this.g_FormViewBible.PathBibleDataDirectory, arrayBibleFile[index] + ".xblq"));
						this.UpdateButtons();
					}
					else
					{
						this.g_IndexBible = index;
						this.DisableControls();
						this.g_Uri = new Uri(Properties.Settings.Default.BibleDataUrl + arrayBibleFile[index] + ".xml");
						this.g_Path = Path.Combine(this.g_FormViewBible.PathBibleDataDirectory, arrayBibleFile[index] + ".xblq");
						// RunWorkerAsync throws InvalidOperationException while the worker is
						// still busy, so the dialog is locked above before the first report.
						this.backgroundWorkerDownload.RunWorkerAsync();
					}
				}
			}
		}

		// backgroundWorker
		private void backgroundWorkerDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The first report of a run shows the bar and locks the dialog, which the click has
			// locked already. RunWorkerCompleted hides the bar again, so the next run shows it too.
			if (!this.progressBarDownload.Visible)
			{
				this.DisableControls();
				this.progressBarDownload.Visible = true;
			}
			this.progressBarDownload.Value = e.ProgressPercentage;
		}

		private void backgroundWorkerDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				// A cancelled run deletes the written file. The closing UpdateButtons rebuilds
				// every button from the disk, replacing the per-button settings made in either
				// branch.
				this.g_ListBibleButton[this.g_IndexBible].Enabled = true;
				if (File.Exists(this.g_Path))
				{
					File.Delete(this.g_Path);
				}
			}
			else
			{
				this.progressBarDownload.Value = 100;
				this.g_ListBibleButton[this.g_IndexBible].Enabled = false;
				this.g_Path = string.Empty;
				this.g_IndexBible = -1;
			}
			this.progressBarDownload.Visible = false;
			this.progressBarDownload.Value = 0;
			this.UpdateButtons();
		}

		private void backgroundWorkerDownload_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			// Progress is reported only at 0 and 50 because DownloadFile blocks until done; 100 is
			// set on completion. An exception shows a message box, and the run completes as not
			// cancelled.
			worker.ReportProgress(0);
			System.Net.WebClient client = new System.Net.WebClient();
			try
			{
				worker.ReportProgress(50);
				client.DownloadFile(this.g_Uri, this.g_Path);
				// A close during the download asked for a cancel: the cancelled branch of
				// RunWorkerCompleted then removes the file.
				e.Cancel = worker.CancellationPending;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			client.Dispose();
		}

		private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.g_IndexBible < 0 || this.g_Path == string.Empty)
			{
				return;
			}
			// CancelAsync only sets CancellationPending, which DoWork reads after DownloadFile
			// returns.
			this.backgroundWorkerDownload.CancelAsync();
		}

		private void checkBoxDelete_CheckedChanged(object sender, EventArgs e)
		{
			// UpdateButtons runs only when the mode actually changes.
			if (this.checkBoxDelete.Checked)
			{
				if (!this.g_Delete)
				{
					this.g_Delete = true;
					this.UpdateButtons();
				}
			}
			else
			{
				if (this.g_Delete)
				{
					this.g_Delete = false;
					this.UpdateButtons();
				}
			}
		}
	}
}
