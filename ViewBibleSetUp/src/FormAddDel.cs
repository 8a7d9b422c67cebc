/*
 * Runs an add/delete dialog for bible data files. At construction it creates target folders under
 * the user's documents folder, copies two help files there, reads the display culture and loads
 * every .xblq file from the BibleData folder beside the executable. On load it builds one button
 * per bible name plus a Next button. Each bible button is enabled according to whether its copy
 * exists in the target folder and whether Delete is checked. Clicking a bible button copies or
 * deletes that file, and closing the form starts vbsu.exe from the executable folder unless setup
 * failed earlier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace ViewBibleSetUp {
	public partial class FormAddDel : Form {
		string[] g_PathBibles;
		string g_PathSourceDirectory = String.Empty;
		string g_PathTargetDirectory = String.Empty;
		string g_PathExecDirectory = String.Empty;
		/// <summary>
		/// Set when a folder, copy or enumeration step throws. The Load handler then closes the
		/// form, and FormClosing skips starting the next program.
		/// </summary>
		bool g_Failure = false;
		/// <summary>
		/// Holds "en" unless DetectCulture finds "ja". SetupControls picks Japanese text only for
		/// "ja" and English for anything else.
		/// </summary>
		string g_Culture = "en";
		List<string> g_ListNameBible = new List<string>();
		List<XDocument> g_ListXdocBible = new List<XDocument>();
		List<Button> g_ListBibleButton = new List<Button>();
		Button g_ButtonNext = new Button();
		List<string> g_ListPathBiblesTarget = new List<string>();
		string g_PathViewBibleSetup = String.Empty;

		// --------------------------------------------------------------
		public FormAddDel() {
			InitializeComponent();

			g_PathExecDirectory = Path.GetDirectoryName(
				Assembly.GetExecutingAssembly().Location);

			g_PathSourceDirectory = Path.Combine(
				g_PathExecDirectory, "BibleData");

			// マイドキュメントのパスを取得
			Microsoft.Win32.RegistryKey regkey =
				Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
				@"Software\Microsoft\Windows\CurrentVersion" +
				@"\Explorer\Shell Folders");

			// The "Personal" value under Shell Folders holds the current user's documents folder
			// path. Both target folders below are built from it.
			g_PathTargetDirectory = (string)regkey.GetValue("Personal");
			regkey.Close();

			// This keeps the documents root before g_PathTargetDirectory is extended, so the
			// ViewBible folder can sit beside BibleData.
			string strPathResourceTarget = g_PathTargetDirectory;

			g_PathTargetDirectory = Path.Combine(
				g_PathTargetDirectory, @"BelvoLio\BibleData");

			strPathResourceTarget = Path.Combine(
				strPathResourceTarget, @"BelvoLio\ViewBible");

			// A failure here only marks g_Failure and shows the message. The constructor still
			// goes on to detect the culture and enumerate bibles.
			try {
				if(!Directory.Exists(g_PathTargetDirectory)) {
					Directory.CreateDirectory(g_PathTargetDirectory);
				}

				if(!Directory.Exists(strPathResourceTarget)) {
					Directory.CreateDirectory(strPathResourceTarget);
				}

				string strPathViewBibleHelpSource =
					Path.Combine(g_PathSourceDirectory, @"ViewBibleHelpEn.rtf");

				string strPathViewBibleHelpTarget =
					Path.Combine(g_PathTargetDirectory, @"ViewBibleHelpEn.rtf");

				// Existing help files are left alone. File.Copy without overwrite throws if the
				// target exists, so the check also keeps a rerun from failing.
				if(!File.Exists(strPathViewBibleHelpTarget)) {
					File.Copy(strPathViewBibleHelpSource, strPathViewBibleHelpTarget);
				}

				strPathViewBibleHelpSource =
					Path.Combine(g_PathSourceDirectory, @"ViewBibleHelpJa.rtf");

				strPathViewBibleHelpTarget =
					Path.Combine(g_PathTargetDirectory, @"ViewBibleHelpJa.rtf");

				if(!File.Exists(strPathViewBibleHelpTarget)) {
					File.Copy(strPathViewBibleHelpSource, strPathViewBibleHelpTarget);
				}
			}
			catch(Exception ce) {
				MessageBox.Show(ce.Message);
				g_Failure = true;
			}

			DetectCulture();

			EnumBible();

			g_PathViewBibleSetup = Path.Combine(g_PathExecDirectory, "vbsu.exe");
		}

		// --------------------------------------------------------------
		void EnumBible() {
			try {
				// Only the top level of BibleData is searched. A missing folder throws, which ends
				// enumeration with g_Failure set and the lists left empty.
				g_PathBibles = Directory.GetFiles(g_PathSourceDirectory,
					"*.xblq", SearchOption.TopDirectoryOnly);
			}
			catch(Exception ce) {
				MessageBox.Show(ce.Message);
				g_Failure = true;
				return;
			}

			if(g_PathBibles == null || g_PathBibles.Length <= 0) {
				return;
			}

			// Clearing first lets a repeated call rebuild these lists instead of appending
			// duplicates.
			g_ListXdocBible.Clear();
			g_ListNameBible.Clear();
			g_ListPathBiblesTarget.Clear();

			// Sorting fixes the order that all parallel lists follow. Index i in g_PathBibles,
			// g_ListPathBiblesTarget, g_ListXdocBible and g_ListBibleButton refers to the same
			// file.
			Array.Sort(g_PathBibles);

			// XDocument に読み込む
			foreach(string pathBible in g_PathBibles) {
				XDocument xdocBible = XDocument.Load(pathBible);
				g_ListXdocBible.Add(xdocBible);

				// The target path keeps the source file name, so an installed copy is matched to
				// its source by file name alone.
				string strPathBibleTarget =
					Path.GetFileName(pathBible);

				strPathBibleTarget = Path.Combine(
					g_PathTargetDirectory, strPathBibleTarget);

				g_ListPathBiblesTarget.Add(strPathBibleTarget);
			}

			// 聖書名リスト作成
			foreach(XDocument xdocBible in g_ListXdocBible) {
				// Every N element anywhere in each document contributes the text of its t child.
				// One file can therefore add several names or none, and an N without t adds null.
				IEnumerable<XElement> xNList =
					from n in xdocBible.Descendants("N")
					select n;

				foreach(XElement xN in xNList) {
					g_ListNameBible.Add((string)xN.Element("t"));
				}
			}
		}

		// --------------------------------------------------------------
		void DetectCulture() {
			string strPathViewBibleApp = Path.Combine(
				g_PathExecDirectory, "ViewBible.application");

			if(!File.Exists(strPathViewBibleApp)) {
				return;
			}

			// The manifest text is searched for a fixed prefix, and the two characters right after
			// it are taken as the culture. For example, "ja" there switches to Japanese, while
			// "fr" keeps the default "en".
			string strAppContent = File.ReadAllText(strPathViewBibleApp);
			string strRequestEN = "http://belvolio.com/";
			int iRequestEN = strAppContent.IndexOf(strRequestEN);
			if(iRequestEN < 0) {
				return;
			}

			string strCulture = strAppContent.Substring(
				iRequestEN + strRequestEN.Length, 2);

			if(strCulture != "en" && strCulture != "ja") {
				return;
			}

			g_Culture = strCulture;
		}

		// --------------------------------------------------------------
		void FormAddDel_Load(object sender, EventArgs e) {
			// Constructor and enumeration failures surface here by closing before any controls are
			// built.
			if(g_Failure) {
				Close();
				return;
			}

			SetupControls();
			SetBibleStatusToButton();
		}

		// --------------------------------------------------------------
		void SetupControls() {
			for(int i = 0; i < g_ListNameBible.Count; i++) {
				Button button = new Button();
				button.Width = this.Width - 30;
				button.Height = 27;
				// The leading "&" makes the number an access key. For example, "&2) Name" lets
				// Alt+2 press the second button.
				button.Text = "&" + (i + 1).ToString() + ") " + g_ListNameBible[i];
				button.Click += new EventHandler(button_Click);
				this.flowLayoutPanelAddDel.Controls.Add(button);
				g_ListBibleButton.Add(button);
			}

			// The Next button is added after the bible buttons, so it sits last in the flow panel.
			g_ButtonNext = new Button();
			g_ButtonNext.Width = this.Width - 30;
			g_ButtonNext.Height = 27;
			g_ButtonNext.Click += new EventHandler(buttonNext_Click);
			this.flowLayoutPanelAddDel.Controls.Add(g_ButtonNext);

			if(g_Culture.Equals("ja", StringComparison.OrdinalIgnoreCase)) {
				this.Text = "聖書データ 追加 / 削除";
				labelNote.Text = "１つ以上の聖書データが必要です。";
				checkBoxDelete.Text = "削除";
				g_ButtonNext.Text = "&N)次へ";
			}
			else {
				this.Text = "Add / Delete Bible Data";
				labelNote.Text = "At least 1 Bible data is needed.";
				checkBoxDelete.Text = "Delete";
				g_ButtonNext.Text = "&Next";
			}
		}

		// --------------------------------------------------------------
		void SetBibleStatusToButton() {
			// A file already in the target folder can only be deleted and a missing one can only
			// be added. With Delete checked, buttons of installed files are enabled; unchecked,
			// buttons of missing files are enabled.
			for(int i = 0; i < g_PathBibles.Length; i++) {
				if(File.Exists(g_ListPathBiblesTarget[i])) {
					if(this.checkBoxDelete.Checked) {
						this.g_ListBibleButton[i].Enabled = true;
					}
					else {
						this.g_ListBibleButton[i].Enabled = false;
					}
				}
				else {
					if(this.checkBoxDelete.Checked) {
						this.g_ListBibleButton[i].Enabled = false;
					}
					else {
						this.g_ListBibleButton[i].Enabled = true;
					}
				}
			}
		}

		// --------------------------------------------------------------
		void button_Click(object sender, EventArgs e) {
			for(int i = 0; i < g_ListBibleButton.Count; i++) {
				// Disabled buttons are skipped, so only an action allowed by the current status
				// runs.
				if(!g_ListBibleButton[i].Enabled) {
					continue;
				}

				// Only the button that raised the click acts, and its index selects the matching
				// source and target paths.
				if(sender.Equals(g_ListBibleButton[i])) {
					if(checkBoxDelete.Checked) {
						File.Delete(g_ListPathBiblesTarget[i]);
					}
					else {
						File.Copy(g_PathBibles[i], g_ListPathBiblesTarget[i]);
					}
				}
			}

			// Refreshing after the copy or delete disables the button just used, because its
			// file's status no longer fits the current mode.
			SetBibleStatusToButton();
		}

		// --------------------------------------------------------------
		void buttonNext_Click(object sender, EventArgs e) {
			if(g_Failure) {
				Close();
			}

			// Closing is allowed only once at least one bible file exists in the target folder.
			// With none, the click does nothing.
			bool bFound = false;
			for(int i = 0; i < g_ListPathBiblesTarget.Count; i++) {
				if(File.Exists(g_ListPathBiblesTarget[i])) {
					bFound = true;
					break;
				}
			}

			if(!bFound) {
				return;
			}

			Close();
		}

		// --------------------------------------------------------------
		void checkBoxDelete_CheckedChanged(object sender, EventArgs e) {
			// Toggling the mode flips which buttons are enabled, from missing files to installed
			// ones or back.
			SetBibleStatusToButton();
		}

		// --------------------------------------------------------------
		void FormAddDel_FormClosing(object sender, FormClosingEventArgs e) {
			// After a setup failure, the next setup program is not started.
			if(g_Failure) {
				return;
			}

			// This runs on every close not marked as failed, including the close made by the Next
			// button. The path was set in the constructor to vbsu.exe in the executable's folder.
			System.Diagnostics.Process.Start(g_PathViewBibleSetup);
		}
	}
}
