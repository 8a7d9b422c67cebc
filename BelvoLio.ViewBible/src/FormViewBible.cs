using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Reflection;
using System.Security.Cryptography;

namespace BelvoLio.ViewBible
{
    public partial class FormViewBible : Form, IMessageFilter
    {
        /// <summary>
        /// Win32 window message identifiers; PreFilterMessage compares message.Msg against the
        /// key-down and key-up values to track modifiers and catch navigation keys.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x203;
        /// <summary>
        /// Marker appended after the last verse of every rendered chapter. IsChapterEndAppeared
        /// locates it with Find, which returns the first match, so it marks the chapter end only
        /// while no verse text holds three tabs in a row.
        /// </summary>
        private const string c_EndOfChapter = "\t\t\t";
        /// <summary>
        /// GDI character-set numbers, passed as the gdiCharSet byte of the Font constructors;
        /// HANGEUL_CHARSET and HANGUL_CHARSET are the same value, 129.
        /// </summary>
        public enum CharSet : byte
        {
            ANSI_CHARSET = 0,
            DEFAULT_CHARSET = 1,
            SYMBOL_CHARSET = 2,
            SHIFTJIS_CHARSET = 128,
            HANGEUL_CHARSET = 129,
            HANGUL_CHARSET = 129,
            GB2312_CHARSET = 134,
            CHINESEBIG5_CHARSET = 136,
            OEM_CHARSET = 255,
            JOHAB_CHARSET = 130,
            HEBREW_CHARSET = 177,
            ARABIC_CHARSET = 178,
            GREEK_CHARSET = 161,
            TURKISH_CHARSET = 162,
            VIETNAMESE_CHARSET = 163,
            THAI_CHARSET = 222,
            EASTEUROPE_CHARSET = 238,
            RUSSIAN_CHARSET = 204
        };
        /// <summary>
        /// Localized strings come from the ResViewBible resources and follow the thread's
        /// CurrentUICulture at the moment of each GetString call, which GenerateFontList uses by
        /// switching that culture briefly.
        /// </summary>
        public ResourceManager ViewBibleResourceManager = new ResourceManager( "BelvoLio.ViewBible.ResViewBible", Assembly.GetExecutingAssembly() );
        /// <summary>
        /// Titles of all loaded bibles, one per N element, filled in file order by EnumBible;
        /// ListCultureBible runs parallel to it, and both are indexed by IndexBible.
        /// </summary>
        public List<string> ListNameBible = new List<string>();
        /// <summary>
        /// Culture name of each bible (its l element), such as "ja"; it decides charset, font list
        /// and whether vertical layout is allowed.
        /// </summary>
        public List<string> ListCultureBible = new List<string>();
        /// <summary>
        /// Book titles of the current bible sorted by book number, so position k is the book
        /// selected by IndexBook k.
        /// </summary>
        public List<string> ListNameBook = new List<string>();
        /// <summary>
        /// Chapter numbers of the current book as text; navigation uses only its Count, as the
        /// upper bound of IndexChapter.
        /// </summary>
        public List<string> ListChapterNumStr = new List<string>();
        /// <summary>
        /// Verse texts of the current chapter; ShowVerses numbers them by position, so entry i is
        /// shown as verse i + 1.
        /// </summary>
        public List<string> ListVerseStr = new List<string>();
        /// <summary>
        /// Character index of the first character of each displayed line, rebuilt whenever the text
        /// or the box size changes, because wrapping moves the line starts.
        /// </summary>
        public List<int> ListLineIndex = new List<int>();
        /// <summary>
        /// Reset to -1 each time the line list is rebuilt.
        /// </summary>
        public int IndexRichTextMax = -1;
        /// <summary>
        /// Parsed bible files in sorted path order; each file is held fully in memory.
        /// </summary>
        public List<XDocument> ListXdocBible = new List<XDocument>();
        /// <summary>
        /// BibleData and ViewBible folders under the user's Documents folder, set and created in
        /// Startup.
        /// </summary>
        public String PathBibleDataDirectory = String.Empty;
        public String PathViewBibleDirectory = String.Empty;
        /// <summary>
        /// Cleared when the user answers No to the startup notice; the Load handler then closes the
        /// window.
        /// </summary>
        private bool g_OkToUse = true;
        /// <summary>
        /// Modifier state tracked from the raw key-down and key-up messages in PreFilterMessage; it
        /// changes what the arrow keys and letter shortcuts do.
        /// </summary>
        private bool g_ControlKey = false;
        private bool g_ShiftKey = false;
        /// <summary>
        /// Bible file paths found by EnumBible, sorted before loading so the bible order stays the
        /// same from run to run.
        /// </summary>
        private String[] g_PathBibles;
        /// <summary>
        /// Chapter halves of the space-separated chapter:verse pairs in the ChapterVerse setting;
        /// ListMemVerse holds the verse halves at the same positions.
        /// </summary>
        public List<string> ListMemChapter = new List<string>();
        public List<string> ListMemVerse = new List<string>();
        /// <summary>
        /// Colors for the verse prefixes and the verse text; SetColorFromIndex replaces these
        /// defaults from the settings during startup.
        /// </summary>
        private Color g_ColorNumber = Color.Salmon;
        private Color g_ColorText = Color.DarkOliveGreen;
        /// <summary>
        /// Y of the last left-button press on the text panel; MouseMove and MouseUp measure the
        /// drag distance from it.
        /// </summary>
        private int g_MouseDownY = -1;
        /// <summary>
        /// Font index into g_ListFont for each bible, parallel to ListNameBible; loaded from the
        /// comma list IndexBibleFont and written back on close, so each bible keeps its own font.
        /// </summary>
        private List<int> g_IndexFont = new List<int>();
        /// <summary>
        /// Null for the main window; a child viewer holds its opener here, which changes its title
        /// and makes it synchronize through that opener.
        /// </summary>
        public FormViewBible FormViewBibleParent = null;
        /// <summary>
        /// Child viewers opened from this window; only a main window fills it.
        /// </summary>
        private List<FormViewBible> g_ListFormViewBible = new List<FormViewBible>();
        /// <summary>
        /// Current bible, an index shared by ListNameBible, ListCultureBible, ListXdocBible and
        /// g_IndexFont.
        /// </summary>
        public int IndexBible = 0;
        /// <summary>
        /// Font sizes parsed from the FontSizes setting; IndexFontSize selects one.
        /// </summary>
        public List<float> ListFontSize = new List<float>();
        /// <summary>
        /// Font family names from the localized Fonts resource of the current bible's culture.
        /// </summary>
        private List<string> g_ListFont = new List<string>();
        /// <summary>
        /// Book and chapter pickers are modal and set back to null after ShowDialog returns; find,
        /// settings and memo windows are modeless, kept as single instances and cleared through the
        /// matching Closing method.
        /// </summary>
        private FormBook g_FormBook = null;
        private FormChapter g_FormChapter = null;
        private FormFind g_FormFind = null;
        private FormSetting g_FormSetting = null;
        private FormMemo g_FormMemo = null;
        /// <summary>
        /// Raw "chapter:verse" tokens from the ChapterVerse setting.
        /// </summary>
        private String[] g_ArrayMemChapterVerse = null;
        /// <summary>
        /// Charset for dialog fonts and the fallback of GetBibleCharset; GenerateFontList replaces
        /// the OEM default with the one for the current culture.
        /// </summary>
        private byte g_CharSet = (byte)CharSet.OEM_CHARSET;
        /// <summary>
        /// Screen copy of the text box taken at mouse-down; MouseMove draws it shifted while the
        /// button is held.
        /// </summary>
        private Bitmap g_BibleBitmap;
        /// <summary>
        /// True while Synchronize redraws this window. ShowVerses ends in ScrollToChapterVerse,
        /// which calls SynchronizeOthers, and that call returns early on this flag; without it each
        /// redraw caused by synchronization would start a new round of synchronization.
        /// </summary>
        private bool g_UnderSynchronization = false;
        /// <summary>
        /// Main window: no parent, so it synchronizes its children directly.
        /// </summary>
        public FormViewBible()
        {
            ConstructorJob();
            return;
        }
        /// <summary>
        /// Child viewer. The parent is stored before ConstructorJob because Startup already renders
        /// a chapter, and both the title and the synchronization after that first scroll read
        /// FormViewBibleParent.
        /// </summary>
        public FormViewBible( FormViewBible fvb )
        {
            this.FormViewBibleParent = fvb;

            ConstructorJob();
            return;
        }
        /// <summary>
        /// After this, ShowFormFind creates a new find window instead of bringing the old reference
        /// forward; SettingClosing and MemoClosing do the same for their windows.
        /// </summary>
        public void FindClosing()
        {
            g_FormFind = null;
            return;
        }
        public void SettingClosing()
        {
            g_FormSetting = null;
            return;
        }
        public void MemoClosing()
        {
            g_FormMemo = null;
            return;
        }
        /// <summary>
        /// Cycles the LineFeed setting 0, 1, 2, 0 and re-renders: with 0 verses run on separated by
        /// a space, with 1 or 2 each verse ends in that many line breaks, so 2 leaves a blank line
        /// between verses.
        /// </summary>
        public void LineFeedChange()
        {
            Properties.Settings.Default.LineFeed += 1;
            if (2 < Properties.Settings.Default.LineFeed)
            {
                Properties.Settings.Default.LineFeed = 0;
            }
            ShowVerses();

            return;
        }
        /// <summary>
        /// Re-renders for the bible at IndexBible while keeping the book, chapter and verse
        /// indices, so the same passage appears in the new translation. The font is switched first,
        /// because font list and charset depend on the bible's culture, and the book list is
        /// rebuilt before the book button reads it.
        /// </summary>
        public void SwitchBible()
        {
            SwitchFont();

            String strChapterVerseOld = GetTopLeftChapterVerseString();
            if ( IsVertical() )
            {
                strChapterVerseOld = Utility.ConvertToVerticalNumberStr( strChapterVerseOld );
            }
            else
            {
                strChapterVerseOld = Utility.ConvertToRegularNumberStr( strChapterVerseOld );
            }
            GetBookName();
            UpdateBookButton();
            GetChapter();
            UpdateChapterButton();
            UpdateVerses();
            UpdateTitle();

            // The find window is told only after the new bible's lists are in place.
            if ( g_FormFind != null )
            {
                g_FormFind.BibleSwitched();
            }
            return;
        }
        /// <summary>
        /// True only when vertical layout is on in the settings and the current bible has a Far
        /// East culture; every prefix search converts its digits with ConvertToVerticalNumberStr
        /// under the same test, so searches match the rendered text.
        /// </summary>
        public bool IsVertical()
        {
            if ( false == Properties.Settings.Default.GdiVerticalFormat )
            {
                return false;
            }
            if ( Utility.IsFECulture( ListCultureBible[IndexBible] ) )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Downloads synchronously; any exception is shown to the user and turned into false. The
        /// catch swallows it, so Dispose runs on both paths.
        /// </summary>
        public bool GetFile(Uri uriSrc, String pathTgt)
        {
            bool bRet = false;
            WebClient wc = new WebClient();
            try
            {
                wc.DownloadFile( uriSrc, pathTgt );
                bRet = true;
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
            wc.Dispose();
            return bRet;
        }
        /// <summary>
        /// Changes the UI culture used by resource lookups and the formatting culture used by
        /// number parsing on the current thread; FormClosing stores both for the next start.
        /// </summary>
        public void SwitchCulture(CultureInfo ciUI, CultureInfo ci)
        {
            Thread.CurrentThread.CurrentUICulture = ciUI;
            Thread.CurrentThread.CurrentCulture = ci;
        }
        /// <summary>
        /// After the modal download dialog closes, bibles and fonts are reloaded, since files may
        /// have been added. While no bible file is there, the dialog comes again, in this loop
        /// and not through EnumBible, so that closing it does not nest another call.
        /// </summary>
        public void ShowFormDownload()
        {
            do
            {
                FormDownload frmDown = new FormDownload( this );
                // The dialog is laid over the left half of this window.
                frmDown.Location = this.Location;
                frmDown.Size = new Size( this.Width / 2, this.Height );
                frmDown.ShowDialog();
            } while ( Directory.GetFiles( PathBibleDataDirectory, "*.xblq" ).Length < 1 );
            EnumBible();
            GenerateFontList();
            // The text font is rebuilt because the reloaded bible list may change both g_ListFont
            // and the saved font index.
            richTextBoxBible.Font = GetSavedFont();

            SwitchBible();
            return;
        }
        /// <summary>
        /// Modal language dialog over the top-left quarter of this window.
        /// </summary>
        public void ShowFormLanguage()
        {
            FormLanguage frmLanguage = new FormLanguage( this );
            frmLanguage.Location = this.Location;
            frmLanguage.Size = new Size( this.Width / 2, this.Height / 2 );
            frmLanguage.ShowDialog();
            return;
        }
        /// <summary>
        /// Opens another viewer offset by 10 pixels, with at most one child fewer than there are
        /// bibles: with three bibles the third click does nothing. Adding it to g_ListFormViewBible
        /// is what lets SynchronizeChildren and ChildClosing reach it.
        /// </summary>
        public void ShowFormViewBibleChild()
        {
            if ( g_ListFormViewBible.Count >= (ListNameBible.Count - 1) )
            {
                return;
            }
            FormViewBible frmVb = new FormViewBible( this );
            Point pt = new Point();
            pt.X = this.Location.X + 10;
            pt.Y = this.Location.Y + 10;
            frmVb.Location = pt;
            frmVb.Size = this.Size;
            frmVb.Show();
            g_ListFormViewBible.Add( frmVb );
            return;
        }
        /// <summary>
        /// Runs on the main window when a child scrolled: redraw here, then pass the position to
        /// every other child; the sender is skipped because it already shows it.
        /// </summary>
        public void SynchronizeParent(FormViewBible sender)
        {
            Synchronize();

            SynchronizeChildren( sender );
            return;
        }
        /// <summary>
        /// The sender has already written its position into the shared settings, so redrawing from
        /// IndexBook, IndexChapter and IndexVerse is all that is needed; the flag keeps this redraw
        /// from synchronizing again.
        /// </summary>
        public void Synchronize()
        {
            g_UnderSynchronization = true;
            ShowVerses( Properties.Settings.Default.IndexBook, Properties.Settings.Default.IndexChapter, Properties.Settings.Default.IndexVerse );
            g_UnderSynchronization = false;

            return;
        }
        /// <summary>
        /// Forgets a closing child. Returning straight after Remove matters: continuing the foreach
        /// over the changed list would throw InvalidOperationException.
        /// </summary>
        public void ChildClosing(FormViewBible fvbChild)
        {
            foreach ( FormViewBible fvb in g_ListFormViewBible )
            {
                if ( fvb == fvbChild )
                {
                    g_ListFormViewBible.Remove( fvb );
                    return;
                }
            }
            return;
        }
        /// <summary>
        /// Modal registration dialog; Startup opens it after a Yes to the AskLicense question.
        /// </summary>
        public void ShowFormRegister()
        {
            FormRegister frmReg = new FormRegister(this);
            frmReg.ShowDialog();

            return;
        }

        /// <summary>
        /// Spreads the current position: a child reports to its parent, which redraws and forwards
        /// to the other children, while the main window goes straight to its children. Nothing
        /// happens while this window is itself being synchronized.
        /// </summary>
        private void SynchronizeOthers()
        {
            if ( g_UnderSynchronization )
            {
                return;
            }
            if ( FormViewBibleParent != null )
            {
                FormViewBibleParent.SynchronizeParent( this );
                return;
            }
            SynchronizeChildren( null );

            return;
        }
        /// <summary>
        /// sender is null when the main window starts the change, so all children redraw; from
        /// SynchronizeParent it is the child that started it.
        /// </summary>
        private void SynchronizeChildren(FormViewBible sender)
        {
            foreach ( FormViewBible fvb in g_ListFormViewBible )
            {
                if ( fvb != sender )
                {
                    fvb.Synchronize();
                }
            }
            return;
        }
        /// <summary>
        /// Startup must run after InitializeComponent because it uses the controls. Each instance
        /// registers its own message filter, and removes it when it closes.
        /// </summary>
        private void ConstructorJob()
        {
            InitializeComponent();
            // Creating the text box now, as Windows does on the first SelectionColor, keeps the
            // verse colours that ShowVerses sets before the window is shown.
            IntPtr hRichText = richTextBoxBible.Handle;
            Application.AddMessageFilter( this );
            richTextBoxBible.LanguageOption = RichTextBoxLanguageOptions.AutoFontSizeAdjust;

            // Startup runs last, so every control, the text box handle and the message filter
            // exist before it.
            Startup();
        
            return;
        }
        /// <summary>
        /// Builds "ViewBible[ - Child][ - bible title]"; the range check keeps the title valid when
        /// no bible is loaded or IndexBible is out of range.
        /// </summary>
        private void UpdateTitle()
        {
            this.Text = ViewBibleResourceManager.GetString( "ViewBible" );
            if ( FormViewBibleParent != null )
            {
                this.Text = this.Text + " - " + ViewBibleResourceManager.GetString( "Child" );
            }
            if ( ListNameBible.Count > 0 && 0 <= IndexBible && IndexBible < ListNameBible.Count )
            {
                this.Text = this.Text + " - " + ListNameBible[IndexBible];
            }
            return;
        }
        /// <summary>
        /// Verse number at the top left: takes the character at client point (1,1), finds the next
        /// colon, and parses the digits after it. For a top line "3:16 For God..." the colon
        /// follows "3" and the result is 16. Empty text, no colon, or a parse exception gives 0.
        /// </summary>
        private int GetTopVerse()
        {
            if ( richTextBoxBible.Text.Length < 1 )
            {
                return 0;
            }
            int pos = richTextBoxBible.GetCharIndexFromPosition( new Point( 1, 1 ) );
            int pos2 = richTextBoxBible.Find( ":", pos, RichTextBoxFinds.None );
            if ( (pos < 0) || (pos2 <= 0) )
            {
                return 0;
            }
            pos = pos2 + 1;
            pos2 = pos;
            for ( ; pos2 < richTextBoxBible.Text.Length; pos2++ )
            {
                if ( !Utility.IsNumberChar( richTextBoxBible.Text[pos2] ) )
                {
                    break;
                }
            }

            String str = richTextBoxBible.Text.Substring( pos, pos2 - pos );

            int nRet = 0;
            try
            {
                nRet = Utility.GetNumberValueFromString( str );
            }
            catch
            {
            }
            return nRet;
        }
        /// <summary>
        /// Same start as GetTopVerse, but returns the whole prefix: it walks left from the colon
        /// over the chapter digits and right over the verse digits, so "3:16 For God" yields
        /// "3:16". Empty when nothing is shown or no colon follows.
        /// </summary>
        private String GetTopLeftChapterVerseString()
        {
            if ( richTextBoxBible.Text.Length < 1 )
            {
                return String.Empty;
            }
            int pos = richTextBoxBible.GetCharIndexFromPosition( new Point( 1, 1 ) );
            int pos2 = richTextBoxBible.Find( ":", pos, RichTextBoxFinds.None );
            if ( (pos < 0) || (pos2 <= 0) )
            {
                return String.Empty;
            }
            pos = pos2;
            pos2 = pos - 1;
            for ( ; pos2 >= 0; pos2-- )
            {
                if ( !Utility.IsNumberChar( richTextBoxBible.Text[pos2] ) )
                {
                    break;
                }
            }
            // The backward loop stops one before the first digit, so step forward to it.
            pos2++;
            int nNumberStart = pos2;
            pos2 = pos + 1;
            for ( ; pos2 < richTextBoxBible.Text.Length; pos2++ )
            {   
                if ( !Utility.IsNumberChar( richTextBoxBible.Text[pos2] ) )
                {
                    break;
                }
            }
            String str = richTextBoxBible.Text.Substring( nNumberStart, pos2 - nNumberStart );

            return str;
        }
        /// <summary>
        /// Maps the OS version to an entry of the DlgFonts list: major 5 or lower gives 0, a higher
        /// major with minor 0 gives 1, and one with a larger minor gives 2; so 5.1 gives 0, 6.0
        /// gives 1, 6.1 gives 2 and 10.0 gives 1.
        /// </summary>
        private int GetOurOsIndex()
        {
            int index = 0;
            OperatingSystem osInfo = Environment.OSVersion;
            if ( 5 < osInfo.Version.Major )
            {
                index++;
                if ( 0 < osInfo.Version.Minor )
                {
                    index++;
                }
            }
            return index;
        }
        /// <summary>
        /// Order matters: folders first, then the saved cultures, because resource strings and
        /// number parsing depend on them, then lists and layout, the bibles, the font and the first
        /// rendering. If a folder cannot be created, the message is shown and the rest is skipped,
        /// leaving an empty window.
        /// </summary>
        private void Startup()
        {
            // The Personal value of the Explorer Shell Folders key is the user's Documents folder.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey( @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders" );
            PathBibleDataDirectory = PathViewBibleDirectory = (String)(regKey.GetValue( "Personal" ));
            regKey.Close();

            PathBibleDataDirectory = Path.Combine( PathBibleDataDirectory, @"BelvoLio\BibleData" );
            PathViewBibleDirectory = Path.Combine( PathViewBibleDirectory, @"BelvoLio\ViewBible" );

            try
            {
                if ( !Directory.Exists( PathBibleDataDirectory ) )
                {
                    Directory.CreateDirectory( PathBibleDataDirectory );
                }
                if ( !Directory.Exists( PathViewBibleDirectory ) )
                {
                    Directory.CreateDirectory( PathViewBibleDirectory );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
                return;
            }
            Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.CultureUI;
            Thread.CurrentThread.CurrentCulture = Properties.Settings.Default.Culture;

            // No bible is loaded yet, so this first font list comes from the UI culture;
            // SwitchBible below rebuilds it for the bible's culture.
            GenerateFontList();
            GenerateFontSizeList();
            GenerateListChapterVerse();
            SetDialogFont();
            SetUiString();
            this.Location = Properties.Settings.Default.Location;
            this.Size = Properties.Settings.Default.Size;
            IndexBible = Properties.Settings.Default.IndexBible;

            // Colors must be set before SwitchBible renders the first chapter.
            SetColorFromIndex();
            EnumBible();

            richTextBoxBible.Font = GetSavedFont();

            SwitchBible();

            // The notice below is skipped once a registration date is stored, detected as a year
            // at or above the fixed threshold; a default DateTime falls below it.
            DateTime dt = Properties.Settings.Default.DateRegistered;
            if ( 2009 <= dt.Year )
            {
                return;
            }

            // First run: the start is now and the first notice is scheduled 30 days later.
            if ( Properties.Settings.Default.DateStarted.Year < 2009 )
            {
                Properties.Settings.Default.DateStarted = DateTime.UtcNow;
                Properties.Settings.Default.DateNotify = DateTime.UtcNow + new TimeSpan( 30, 0, 0, 0 );
            }
            // No notice before the scheduled time, compared in UTC as it was stored.
            if ( DateTime.UtcNow <= Properties.Settings.Default.DateNotify )
            {
                return;
            }
            DialogResult dlgRes;
            dlgRes = MessageBox.Show( ViewBibleResourceManager.GetString( "NotifyShareware" ), ViewBibleResourceManager.GetString( "ViewBible" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
            // No to the notice stops the program: g_OkToUse makes the Load handler close the
            // window.
            if ( dlgRes == DialogResult.No )
            {
                g_OkToUse = false;
                return;
            }
            dlgRes = MessageBox.Show( ViewBibleResourceManager.GetString( "AskLicense" ), ViewBibleResourceManager.GetString( "ViewBible" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
            // No to the license question offers the shop page in the default browser, picked by
            // whether the saved UI culture is Japanese; a No there just lets the program run on.
            if ( dlgRes == DialogResult.No )
            {
                dlgRes = MessageBox.Show( ViewBibleResourceManager.GetString( "AskPurchase" ), ViewBibleResourceManager.GetString( "ViewBible" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
                if ( dlgRes == DialogResult.No )
                {
                    return;
                }
                String strUrl;
                if ( Properties.Settings.Default.CultureUI.Name.Equals( "ja", StringComparison.OrdinalIgnoreCase ) )
                {
                    strUrl = "http://vendor.example/ja/Shop/";
                }
                else
                {
                    strUrl = "http://vendor.example/en/Shop/";
                }
                System.Diagnostics.Process.Start( strUrl );
                return;
            }
            // Yes to the license question opens the registration dialog.
            ShowFormRegister();

            return;
        }
        /// <summary>
        /// Button sizes are saved before and restored after the font change, so a new form font,
        /// which can rescale children under AutoScaleMode.Font, leaves the buttons at their
        /// designed size.
        /// </summary>
        private void SetDialogFont()
        {
            Size sizeButtonBook = buttonBook.Size;
            Size sizeButtonChapter = buttonChapter.Size;
            Size sizeButtonFind = buttonFind.Size;
            Size sizeButtonMemo = buttonMemo.Size;
            Size sizeButtonSetting = buttonSetting.Size;
            Size sizeButtonSwitch = buttonSwitch.Size;
            Size sizeButtonExit = buttonExit.Size;

            this.Font = GetOurDefaultDlgFont( Font.Size );

            buttonBook.Size = sizeButtonBook;
            buttonChapter.Size = sizeButtonChapter;
            buttonFind.Size = sizeButtonFind;
            buttonMemo.Size = sizeButtonMemo;
            buttonSetting.Size = sizeButtonSetting;
            buttonSwitch.Size = sizeButtonSwitch;
            buttonExit.Size = sizeButtonExit;

            return;
        }
        /// <summary>
        /// Book and chapter buttons are left out; UpdateBookButton and UpdateChapterButton label
        /// them with the current position.
        /// </summary>
        private void SetUiString()
        {
            this.Text = ViewBibleResourceManager.GetString( "ViewBible" );

            buttonFind.Text = ViewBibleResourceManager.GetString( "ButtonFind" );
            buttonMemo.Text = ViewBibleResourceManager.GetString( "ButtonMemo" );
            buttonSetting.Text = ViewBibleResourceManager.GetString( "ButtonSetting" );
            buttonSwitch.Text = ViewBibleResourceManager.GetString( "ButtonSwitch" );
            buttonExit.Text = ViewBibleResourceManager.GetString( "ButtonExit" );

            return;
        }
        /// <summary>
        /// Splits the ChapterVerse setting into parallel lists: "1:1 3:16" gives chapters "1","3"
        /// and verses "1","16". Every space-separated token needs a colon, since the second part is
        /// read unconditionally.
        /// </summary>
        private void GenerateListChapterVerse()
        {
            ListMemChapter.Clear();
            ListMemVerse.Clear();

            g_ArrayMemChapterVerse = Properties.Settings.Default.ChapterVerse.Split( ' ' );
            foreach ( String strCV in g_ArrayMemChapterVerse )
            {
                String[] arrayCV = strCV.Split( ':' );
                ListMemChapter.Add( arrayCV[0] );
                ListMemVerse.Add( arrayCV[1] );
            }
            return;
        }
        /// <summary>
        /// Loads every bible file and rebuilds the parallel name, culture and font lists. If the
        /// folder cannot be listed or holds no file, the old lists stay unchanged. An IndexBible
        /// past the loaded count falls back to the first bible.
        /// </summary>
        private void EnumBible()
        {
            if ( !GetBibleData() )
            {
                return;
            }

            try
            {
                g_PathBibles = Directory.GetFiles( PathBibleDataDirectory, "*.xblq" );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
                return;
            }
            if ( null == g_PathBibles || g_PathBibles.Length < 1 )
            {
                return;
            }
            ListXdocBible.Clear();
            ListNameBible.Clear();
            ListCultureBible.Clear();
            g_IndexFont.Clear();

            // Sorting the paths fixes the bible order, which IndexBible and the saved
            // IndexBibleFont list rely on between runs.
            System.Array.Sort( g_PathBibles );
            foreach ( String strBible in g_PathBibles )
            {
                XDocument xdoc = XDocument.Load( strBible );
                ListXdocBible.Add( xdoc );
            }

            foreach ( XDocument xdoc in ListXdocBible )
            {
                // xdoc参照
                var nameList = from n in xdoc.Descendants("N")
                               select n;

                foreach (XElement n in nameList)
                {
                    // Each N element gives a title (t) and a culture (l); a missing child element
                    // gives null through the string cast.
                    ListNameBible.Add( (String)n.Element("t") );
                    ListCultureBible.Add( (String)n.Element("l") );
                }
            }
            // The saved list "0,2" gives font 0 to the first bible and font 2 to the second; a
            // third bible, or any unparsable entry, gets 0.
            String[] indexBibleFont = Properties.Settings.Default.IndexBibleFont.Split( ',' );
            for ( int ii = 0; ii < ListNameBible.Count; ii++ )
            {
                int nFont = 0;
                if ( ii < indexBibleFont.Length )
                {
                    try
                    {
                        nFont = int.Parse( indexBibleFont[ii] );
                    }
                    catch
                    {
                    }
                }
                g_IndexFont.Add( nFont );
            }

            if ( ListXdocBible.Count <= IndexBible )
            {
                IndexBible = 0;
            }

            return;
        }
        /// <summary>
        /// Makes sure bible files can be loaded, returning false only for an unset or uncreatable
        /// folder. An empty folder opens the download dialog, which repeats until a file exists.
        /// The localized help file is then fetched once from BibleDataUrl into the data folder;
        /// whether it is already there or the download fails, the result is still true.
        /// </summary>
        private bool GetBibleData()
        {
            if ( 0 == PathBibleDataDirectory.Length )
            {
                return false;
            }
            if ( !Directory.Exists( PathBibleDataDirectory ) )
            {
                try
                {
                    Directory.CreateDirectory( PathBibleDataDirectory );
                }
                catch ( Exception ex )
                {
                    MessageBox.Show( ex.Message );
                    return false;
                }
            }
            String[] listXblq = Directory.GetFiles( PathBibleDataDirectory, "*.xblq" );
            if ( listXblq.Length < 1 )
            {
                ShowFormDownload();
            }

            {
                String strUrl = Properties.Settings.Default.BibleDataUrl;
                // Get help file
                Uri uri = new Uri( strUrl + ViewBibleResourceManager.GetString("HelpFileName") );
                String strTgt = Path.Combine( PathBibleDataDirectory, ViewBibleResourceManager.GetString("HelpFileName") );
                if ( File.Exists( strTgt ) )
                {
                    return true;
                }
                if ( !GetFile( uri, strTgt ) )
                {
                    MessageBox.Show( "Help file could not be downloaded" );
                    return true;
                }
            }

            return true;
        }
        /// <summary>
        /// Fills ListNameBook from the B elements of the current bible ordered by integer b; the
        /// list stays empty when no bible is loaded.
        /// </summary>
        private void GetBookName()
        {
            ListNameBook.Clear();
            if ( ListXdocBible.Count.Equals( 0 ) )
            {
                return;
            }
            var bookList = from b in ListXdocBible[IndexBible].Descendants( "B" )
                          orderby (int)b.Element("b")
                          select b;
            foreach ( XElement b in bookList )
            {
                String strBook = (String)b.Element( "t" );
                ListNameBook.Add( strBook );
            }
            return;
        }
        /// <summary>
        /// A negative IndexBook shows a prompt. The &amp; marks Alt+K as the button's mnemonic; a
        /// non-negative index must lie inside ListNameBook.
        /// </summary>
        private void UpdateBookButton()
        {
            if ( ListNameBook.Count.Equals( 0 ) )
            {
                return;
            }
            if ( 0 > Properties.Settings.Default.IndexBook )
            {
                buttonBook.Text = "Select Boo&k";

                return;
            }
            buttonBook.Text = "&K) " + ListNameBook[Properties.Settings.Default.IndexBook];

            return;
        }
        /// <summary>
        /// Shows the one-based position: IndexChapter 2 and IndexVerse 15 read "&amp;C) 3 : 16",
        /// with Alt+C as mnemonic.
        /// </summary>
        private void UpdateChapterButton()
        {
            if ( 0 > Properties.Settings.Default.IndexChapter )
            {
                buttonChapter.Text = ViewBibleResourceManager.GetString( "SelectChapter" );

                return;
            }
            buttonChapter.Text = "&C) " + (Properties.Settings.Default.IndexChapter + 1).ToString() + " : " + (Properties.Settings.Default.IndexVerse + 1);

            return;
        }
        /// <summary>
        /// Lists the chapters of book IndexBook + 1 by taking each V element of that book whose
        /// verse number is 1, one per chapter, ordered by chapter. Book numbers are compared with
        /// position + 1, so positions in ListNameBook and book numbers have to agree. On early
        /// return the previous chapter list stays.
        /// </summary>
        private void GetChapter()
        {
            if ( 0 > Properties.Settings.Default.IndexBook || ListXdocBible.Count.Equals( 0 ) )
            {
                return;
            }

            ListChapterNumStr.Clear();

            int bookNumber = Properties.Settings.Default.IndexBook + 1;

            var chapterList = from v in ListXdocBible[IndexBible].Descendants( "V" )
                              where (int)v.Element("b") == bookNumber && (int)v.Element("v") == 1
                              orderby (int)v.Element("c")
                              select v;

            foreach ( XElement v in chapterList )
            {
                String strChapter = (String)v.Element( "c" );
                ListChapterNumStr.Add( strChapter );
            }
            return;
        }
        /// <summary>
        /// Collects the verse texts of book IndexBook + 1, chapter IndexChapter + 1 in document
        /// order, without sorting; since ShowVerses numbers by position, verses must be stored in
        /// order and without gaps for the numbers to match the data.
        /// </summary>
        private void GetVerses()
        {
            if ( 0 > Properties.Settings.Default.IndexChapter || ListXdocBible.Count.Equals( 0 ) )
            {
                return;
            }

            ListVerseStr.Clear();

            int bookNumber = Properties.Settings.Default.IndexBook + 1;
            int chapterNumber = Properties.Settings.Default.IndexChapter + 1;

            var verseList = from v in ListXdocBible[IndexBible].Descendants( "V" )
                            where ((int)v.Element("b") == bookNumber && (int)v.Element("c") == chapterNumber)
                            select v;

            foreach ( XElement v in verseList )
            {
                String strVerse = (String)v.Element( "t" );
                ListVerseStr.Add( strVerse );
            }
            return;
        }
        /// <summary>
        /// Jumps to a given position, as Synchronize does. IndexBook is stored before GetChapter
        /// because that query reads it; chapter and verse are stored after it, and the full redraw
        /// follows.
        /// </summary>
        public void ShowVerses(int indexBook, int indexChapter, int indexVerse)
        {
            Properties.Settings.Default.IndexBook = indexBook;
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = indexChapter;
            Properties.Settings.Default.IndexVerse = indexVerse;
            UpdateChapterButton();
            UpdateVerses();
            return;
        }
        /// <summary>
        /// Rebuilds the whole text of the current chapter, then the line starts, then the scroll
        /// position. If the text box had focus, focus is held on the book button meanwhile and
        /// returned at the end.
        /// </summary>
        private void ShowVerses()
        {
            bool bVertical = IsVertical();
            bool bRichTextFocused = richTextBoxBible.Focused;
            if ( bRichTextFocused )
            {
                this.buttonBook.Focus();
            }

            richTextBoxBible.Clear();
            richTextBoxBible.ForeColor = Color.DarkGreen;

            // Each append goes to the end with its color set at the caret first, so the prefix
            // takes g_ColorNumber and the verse text g_ColorText.
            for ( int i = 0; i < ListVerseStr.Count; i++ )
            {
                richTextBoxBible.SelectionStart = richTextBoxBible.Text.Length;
                richTextBoxBible.SelectionColor = g_ColorNumber;
                // The prefix "chapter:verse " ends in a space, and ScrollToChapterVerse searches
                // for exactly that form, so "3:1 " cannot match inside "3:10 ". With LineFeed 0 a
                // chapter reads "3:1 text 3:2 text ...".
                String str = (Properties.Settings.Default.IndexChapter + 1).ToString() + ':'
                        + (i + 1).ToString() + ' ';
                if ( bVertical )
                {
                    str = Utility.ConvertToVerticalNumberStr( str );
                }
                richTextBoxBible.AppendText( str );

                richTextBoxBible.SelectionStart = richTextBoxBible.Text.Length;
                richTextBoxBible.SelectionColor = g_ColorText;

                str = ListVerseStr[i];
                for ( int j = 0; j < Properties.Settings.Default.LineFeed; j++ )
                {
                    str += System.Environment.NewLine;
                }
                // With no line breaks, a space keeps the next prefix apart from the verse text.
                if ( Properties.Settings.Default.LineFeed.Equals( 0 ) )
                {
                    str = str + ' ';
                }
                richTextBoxBible.AppendText( str );
            }
            richTextBoxBible.AppendText( c_EndOfChapter );

            // Line starts depend on the new text, so they are rebuilt before scrolling.
            GenListLineIndex();

            ScrollToChapterVerse();

            if ( bRichTextFocused )
            {
                this.richTextBoxBible.Focus();
            }
            return;
        }
        /// <summary>
        /// Brings the verse at IndexVerse to the top by finding its prefix; IndexChapter 2 with
        /// IndexVerse 0 searches "3:1 ". If the prefix is not found nothing scrolls, but the other
        /// windows are still synchronized.
        /// </summary>
        private void ScrollToChapterVerse()
        {
            String strChapterVerse
                = (Properties.Settings.Default.IndexChapter + 1).ToString()
                        + ':' + (Properties.Settings.Default.IndexVerse + 1).ToString() + ' ';
            if ( IsVertical() )
            {
                strChapterVerse = Utility.ConvertToVerticalNumberStr( strChapterVerse );
            }
            int nChrIndStart = richTextBoxBible.Find( strChapterVerse );
            if ( 0 <= nChrIndStart )
            {
                // Selecting one character and scrolling to the caret brings the verse into view.
                // Scrolling to the end first brings it to the top, as Windows' ScrollToCaret
                // does and Mono's does not. The zero-length select that follows leaves no
                // visible highlight.
                richTextBoxBible.Select( richTextBoxBible.Text.Length, 0 );
                richTextBoxBible.ScrollToCaret();
                richTextBoxBible.Select( nChrIndStart, 1 );
                richTextBoxBible.ScrollToCaret();
                richTextBoxBible.Select( nChrIndStart, 0 );
            }
            SynchronizeOthers();
            return;
        }
        /// <summary>
        /// GetFirstCharIndexFromLine returns -1 past the last line, which ends the loop; three
        /// lines give three start indices, the first being 0.
        /// </summary>
        private void GenListLineIndex()
        {
            IndexRichTextMax = -1;

            ListLineIndex.Clear();
            int nLine = 0;
            int nIndexVerse = richTextBoxBible.GetFirstCharIndexFromLine(nLine);
            while ( 0 <= nIndexVerse )
            {
                ListLineIndex.Add( nIndexVerse );

                nLine++;
                nIndexVerse = richTextBoxBible.GetFirstCharIndexFromLine( nLine );
            }

            return;
        }
        /// <summary>
        /// Down arrow or wheel down. Once the chapter end is on screen the text cannot scroll
        /// further, so the index jumps to the last verse without scrolling; otherwise the next
        /// verse is scrolled to the top. From the last verse the next chapter opens.
        /// </summary>
        private void VerseNext()
        {
            if ( Properties.Settings.Default.IndexVerse < ListVerseStr.Count - 1 )
            {
                // Change verse
                if ( IsChapterEndAppeared() )
                {
                    Properties.Settings.Default.IndexVerse = ListVerseStr.Count - 1;
                }
                else
                {
                    Properties.Settings.Default.IndexVerse++;
                    ScrollToChapterVerse();
                }
            }
            else
            {
                // Next chapter
                ChapterNext();
            }
            UpdateChapterButton();
            
            return;
        }
        /// <summary>
        /// Shift+Down or End: selects the last verse, scrolling only when the end is not yet in
        /// view; at the last verse it moves on to the next chapter.
        /// </summary>
        private void VerseEnd()
        {
            if ( Properties.Settings.Default.IndexVerse < ListVerseStr.Count - 1 )
            {
                // Change verse
                Properties.Settings.Default.IndexVerse = ListVerseStr.Count - 1;
                if ( !IsChapterEndAppeared() )
                {
                    ScrollToChapterVerse();
                }
            }
            else
            {
                // Next chapter
                ChapterNext();
            }
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// The marker counts as in view when its y lies above the box's bottom edge; a marker
        /// scrolled off above the top also has a y below the height and counts as seen.
        /// </summary>
        private bool IsChapterEndAppeared()
        {
            int nPos = richTextBoxBible.Find( c_EndOfChapter );
            if ( nPos < 0 )
            {
                return false;
            }
            Point pt = richTextBoxBible.GetPositionFromCharIndex( nPos );
            if ( richTextBoxBible.Size.Height > pt.Y )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Searches "chapter:1 " from the first visible character. Verse 1 comes first in the text,
        /// so finding it at or after that point means the chapter start has not scrolled off the
        /// top; chapter 3 searches "3:1 ".
        /// </summary>
        private bool IsChapterTopAppeared()
        {
            String findStr = (Properties.Settings.Default.IndexChapter + 1).ToString() + ":1 ";
            if ( IsVertical() )
            {
                findStr = Utility.ConvertToVerticalNumberStr( findStr );
            }
            int nPos = richTextBoxBible.GetCharIndexFromPosition( new Point( 1, 1 ) );
            nPos = richTextBoxBible.Find( findStr, nPos, RichTextBoxFinds.None );
            if ( 0 <= nPos )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Up arrow or wheel up. If the previous verse is already visible, scrolling would not move
        /// the text, so the index is taken from the verse at the top instead: with verse 12 on top
        /// the button shows 12. Otherwise that verse is scrolled to the top. From verse 1 the
        /// previous chapter opens at its last verse.
        /// </summary>
        private void VersePrevious()
        {
            if ( 0 < Properties.Settings.Default.IndexVerse )
            {
                // Change verse
                Properties.Settings.Default.IndexVerse--;
                if ( IsVerseAppeared() )
                {
                    int topVerseNumber= GetTopVerse();
                    if ( 0 < topVerseNumber )
                    {
                        Properties.Settings.Default.IndexVerse = topVerseNumber - 1;
                    }
                }
                else
                {
                    ScrollToChapterVerse();
                }
            }
            else
            {
                // Previous chapter
                ChapterPrevious();
            }
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Shift+Up or Home: selects verse 1, scrolling only when it is not visible; from verse 1
        /// it moves to the previous chapter.
        /// </summary>
        private void VerseTop()
        {
            if ( 0 < Properties.Settings.Default.IndexVerse )
            {
                // Change verse
                Properties.Settings.Default.IndexVerse = 0;
                if ( !IsVerseAppeared() )
                {
                    ScrollToChapterVerse();
                }
            }
            else
            {
                // Previous chapter
                ChapterPrevious();
            }
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Searches the prefix without a trailing space; the first match is still the wanted verse,
        /// because the prefix of 3:1 comes before those of 3:10 to 3:19. Visible means a y above
        /// zero and below the box height, so a verse whose y is 0 or less counts as hidden.
        /// </summary>
        private bool IsVerseAppeared()
        {
            String findStr = (Properties.Settings.Default.IndexChapter + 1).ToString() + ':' + (Properties.Settings.Default.IndexVerse + 1).ToString();
            if ( IsVertical() )
            {
                findStr = Utility.ConvertToVerticalNumberStr( findStr );
            }
            int nPos = richTextBoxBible.Find( findStr );
            if ( nPos < 0 )
            {
                return false;
            }
            Point pt = richTextBoxBible.GetPositionFromCharIndex( nPos );
            if ( richTextBoxBible.Size.Height > pt.Y && 0 < pt.Y )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Page Down: with the chapter end in view, moves to the next chapter; otherwise the last
        /// verse prefix on screen becomes the top, so with 3:5 to 3:9 visible, verse 9 ends up
        /// first. Nothing happens when no prefix is visible.
        /// </summary>
        private void PageNext()
        {
            if ( IsChapterEndAppeared() )
            {
                ChapterNext();

                return;
            }
            int lastVerseInView = GetLastVerseInView();
            if ( lastVerseInView < 1 )
            {
                return;
            }
            Properties.Settings.Default.IndexVerse = lastVerseInView - 1;
            ScrollToChapterVerse();
            UpdateChapterButton();
           
            return;
        }
        /// <summary>
        /// Returns the verse number of the last prefix in view. The reverse Find covers the
        /// characters from the top-left to the bottom-right visible point; a colon not between two
        /// digits, such as one inside verse text, is skipped by searching again before it. "3:9 "
        /// gives 9; none found gives -1.
        /// </summary>
        private int GetLastVerseInView()
        {
            int nPosStart = richTextBoxBible.GetCharIndexFromPosition( new Point(1,1) );
            int nPosEnd = richTextBoxBible.GetCharIndexFromPosition( new Point( richTextBoxBible.Width - 2, richTextBoxBible.Height - 2 ) );
            int nPosStr = richTextBoxBible.Find( ":", nPosStart, nPosEnd, RichTextBoxFinds.Reverse );
            while ( 0 <= nPosStr && (!Utility.IsNumberChar( richTextBoxBible.Text[nPosStr+1] ) || !Utility.IsNumberChar( richTextBoxBible.Text[nPosStr-1] )) )
            {
                nPosEnd = nPosStr - 1;
                nPosStr = richTextBoxBible.Find( ":", nPosStart, nPosEnd, RichTextBoxFinds.Reverse );
            }
            if ( nPosStr < 0 )
            {
                return -1;
            }
            nPosStr += 1;
            int nPosEnd2 = nPosStr;
            while ( Utility.IsNumberChar( richTextBoxBible.Text[nPosEnd2] ) )
            {
                nPosEnd2++;
            }
            string strVerseNo = richTextBoxBible.Text.Substring( nPosStr, nPosEnd2 - nPosStr );
            int nResult = -1;
            try
            {
                nResult = Utility.GetNumberValueFromString( strVerseNo );
            }
            catch
            {
            }
            return nResult;
        }
        /// <summary>
        /// Page Up: with the chapter start in view, moves to the previous chapter. Otherwise it
        /// steps upward one verse at a time until the verse that was on top is the last one in
        /// view. The box is hidden during these trial scrolls so they are not seen.
        /// </summary>
        private void PagePrevious()
        {
            if ( IsChapterTopAppeared() )
            {
                ChapterPrevious();
                return;
            }
            richTextBoxBible.Visible = false;

            int topVerse = GetTopVerse();
            // Starts with the current top verse as target; with 20 on top and 28 last visible,
            // verses 19, 18 and so on are tried until the last visible verse is 20 or less.
            Properties.Settings.Default.IndexVerse = topVerse - 1;
            int lastVerseInView = GetLastVerseInView();
            while ( 0 < Properties.Settings.Default.IndexVerse && topVerse < lastVerseInView )
            {
                Properties.Settings.Default.IndexVerse--;
                ScrollToChapterVerse();
                lastVerseInView = GetLastVerseInView();
            }
            // An overshoot, where the old top verse dropped out below the view, is undone by one
            // verse.
            if ( lastVerseInView < topVerse )
            {
                Properties.Settings.Default.IndexVerse++;
                ScrollToChapterVerse();
            }
            richTextBoxBible.Visible = true;
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Previous chapter, shown at its last verse; before the first chapter it goes to the last
        /// chapter of the previous book. UpdateVerses sets the verse index, so the button is
        /// updated after it.
        /// </summary>
        private void ChapterPrevious()
        {
            if ( 0 < Properties.Settings.Default.IndexChapter )
            {
                Properties.Settings.Default.IndexChapter--;
                UpdateVerses(true);
                UpdateChapterButton();
            }
            else
            {
                BookPrevious();
            }

            return;
        }
        /// <summary>
        /// Next chapter from its first verse; after the last chapter it moves to the next book.
        /// </summary>
        private void ChapterNext()
        {
            if ( Properties.Settings.Default.IndexChapter < (ListChapterNumStr.Count - 1) )
            {
                Properties.Settings.Default.IndexChapter++;
                Properties.Settings.Default.IndexVerse = 0;
                UpdateChapterButton();
                UpdateVerses();
            }
            else
            {
                BookNext();
            }

            return;
        }
        /// <summary>
        /// Ctrl+Down: to the last verse of the last chapter; already in the last chapter, a visible
        /// end moves to the next book and otherwise to the last verse.
        /// </summary>
        private void ChapterEnd()
        {
            if ( Properties.Settings.Default.IndexChapter < (ListChapterNumStr.Count - 1) )
            {
                Properties.Settings.Default.IndexChapter = (ListChapterNumStr.Count - 1);
                UpdateVerses(true);
                UpdateChapterButton();
            }
            else
            {
                if ( IsChapterEndAppeared() )
                {
                    BookNext();
                }
                else
                {
                    VerseEnd();
                }
            }

            return;
        }
        /// <summary>
        /// Ctrl+Up: to the first chapter at verse 1; already there, verse 1 moves to the previous
        /// book and any other verse goes to verse 1.
        /// </summary>
        private void ChapterTop()
        {
            if ( 0 < Properties.Settings.Default.IndexChapter )
            {
                Properties.Settings.Default.IndexChapter = 0;
                UpdateVerses(false);
                UpdateChapterButton();
            }
            else
            {
                if ( 0 == Properties.Settings.Default.IndexVerse )
                {
                    BookPrevious();
                }
                else
                {
                    VerseTop();
                }
            }

            return;
        }
        /// <summary>
        /// Next book, wrapping from the last to the first, opened at chapter 1, verse 1. GetChapter
        /// needs the new IndexBook before the chapter index is reset.
        /// </summary>
        private void BookNext()
        {
            if ( Properties.Settings.Default.IndexBook < (ListNameBook.Count - 1) )
            {
                Properties.Settings.Default.IndexBook++;
            }
            else
            {
                Properties.Settings.Default.IndexBook = 0;
            }
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = 0;
            Properties.Settings.Default.IndexVerse = 0;
            UpdateChapterButton();
            UpdateVerses();

            return;
        }
        /// <summary>
        /// Previous book, wrapping from the first to the last, opened at its last chapter and last
        /// verse; the chapter count is read after GetChapter has rebuilt it for that book.
        /// </summary>
        private void BookPrevious()
        {
            if ( 0 < Properties.Settings.Default.IndexBook )
            {
                Properties.Settings.Default.IndexBook--;
            }
            else
            {
                Properties.Settings.Default.IndexBook = (ListNameBook.Count - 1);
            }
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = (ListChapterNumStr.Count - 1);
            UpdateVerses(true);
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Alt+Down: jumps between index 0 and index 39, from any index below 39 to 39 and
        /// otherwise back to 0; 10 goes to 39 and 45 to 0. Opens chapter 1, verse 1.
        /// </summary>
        private void TestamentNext()
        {
            if ( Properties.Settings.Default.IndexBook < 39 )
            {
                Properties.Settings.Default.IndexBook = 39;
            }
            else
            {
                Properties.Settings.Default.IndexBook = 0;
            }
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = 0;
            UpdateVerses(false);
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Alt+Up: from below 39 to 65, otherwise to 38, opening the last chapter at its last
        /// verse; the fixed indices require at least 66 books in the bible.
        /// </summary>
        private void TestamentPrevious()
        {
            if ( Properties.Settings.Default.IndexBook < 39 )
            {
                Properties.Settings.Default.IndexBook = 65;
            }
            else
            {
                Properties.Settings.Default.IndexBook = 38;
            }
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = (ListChapterNumStr.Count - 1);
            UpdateVerses(true);
            UpdateChapterButton();

            return;
        }
        /// <summary>
        /// Alt+Right: next bible, wrapping to the first; nothing happens with fewer than two loaded
        /// files. The settings window is told before the switch.
        /// </summary>
        private void BibleNext()
        {
            if ( ListXdocBible.Count < 2 )
            {
                return;
            }
            if ( IndexBible < (ListNameBible.Count - 1) )
            {
                IndexBible++;
            }
            else
            {
                IndexBible = 0;
            }
            if ( null != g_FormSetting )
            {
                g_FormSetting.SwitchBible();
            }
            SwitchBible();

            return;
        }
        /// <summary>
        /// Alt+Left: previous bible, wrapping from the first to the last.
        /// </summary>
        private void BiblePrevious()
        {
            if ( ListXdocBible.Count < 2 )
            {
                return;
            }
            if ( 0 < IndexBible )
            {
                IndexBible--;
            }
            else
            {
                IndexBible = (ListNameBible.Count - 1);
            }
            if ( null != g_FormSetting )
            {
                g_FormSetting.SwitchBible();
            }
            SwitchBible();
            return;
        }
        /// <summary>
        /// Reloads the verse list and redraws at the stored IndexVerse.
        /// </summary>
        private void UpdateVerses()
        {
            GetVerses();
            ShowVerses();
        }
        /// <summary>
        /// Reloads the verse list and sets IndexVerse to the last verse when bottom is true, else
        /// to the first, before redrawing.
        /// </summary>
        private void UpdateVerses(bool bottom)
        {
            GetVerses();
            if ( bottom )
            {
                Properties.Settings.Default.IndexVerse = (ListVerseStr.Count - 1);
            }
            else
            {
                Properties.Settings.Default.IndexVerse = 0;
            }
            ShowVerses();
        }
        /// <summary>
        /// Find window as a single instance: created at the saved location and size the first time,
        /// brought forward afterwards until FindClosing clears the reference.
        /// </summary>
        private void ShowFormFind()
        {
            if ( null == g_FormFind )
            {
                g_FormFind = new FormFind( this );
                g_FormFind.Location = Properties.Settings.Default.LocationFind;
                g_FormFind.Size = Properties.Settings.Default.SizeFind;
                g_FormFind.Show();
            }
            else
            {
                g_FormFind.BringToFront();
            }
            return;
        }
        /// <summary>
        /// Same single-instance pattern for the settings window.
        /// </summary>
        private void ShowFormSetting()
        {
            if ( null == g_FormSetting )
            {
                g_FormSetting = new FormSetting( this );
                g_FormSetting.Location = Properties.Settings.Default.LocationSetting;
                g_FormSetting.Size = Properties.Settings.Default.SizeSetting;
                g_FormSetting.Show();
            }
            else
            {
                g_FormSetting.BringToFront();
            }
            return;
        }
        /// <summary>
        /// Top verse number after a drag: like GetTopVerse, but 1 when no colon or no digits
        /// follow, so the caller sets IndexVerse to 0 in that case.
        /// </summary>
        private int GetCurrentTopVerseNumber()
        {
            int pos = richTextBoxBible.GetCharIndexFromPosition( new Point( 1, 1 ) );
            pos = richTextBoxBible.Find( ":", pos, RichTextBoxFinds.None );
            if ( pos < 0 )
            {
                return 1;
            }
            pos++;
            String strNo = String.Empty;
            while ( Utility.IsNumberChar( richTextBoxBible.Text[pos] ) )
            {
                strNo += richTextBoxBible.Text[pos];
                pos++;
            }
            if ( strNo.Length < 1 )
            {
                return 1;
            }
            return Utility.GetNumberValueFromString( strNo );
        }
        /// <summary>
        /// Memo window as a single instance, given the bible text font.
        /// </summary>
        private void ShowFormMemo()
        {
            if ( null == g_FormMemo )
            {
                g_FormMemo = new FormMemo( this, richTextBoxBible.Font );
                g_FormMemo.Location = Properties.Settings.Default.LocationMemo;
                g_FormMemo.Size = Properties.Settings.Default.SizeMemo;
                g_FormMemo.Show();
            }
            else
            {
                g_FormMemo.BringToFront();
            }
            return;
        }
                
        /// <summary>
        /// Closing from Load ends a window whose user declined the startup notice.
        /// </summary>
        private void FormViewBible_Load(object sender, EventArgs e)
        {
            if ( !g_OkToUse)
            {
                this.Close();
            }
            return;
        }
        /// <summary>
        /// Removes the filter first so the closing window stops reacting to keys, tells the parent,
        /// closes its tool windows, then stores state. Each closing viewer saves the shared
        /// settings, so the one closed last decides the stored values.
        /// </summary>
        private void FormViewBible_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.RemoveMessageFilter( this );
            if ( this.FormViewBibleParent != null )
            {
                this.FormViewBibleParent.ChildClosing( this );
            }

            if ( null != g_FormFind )
            {
                g_FormFind.Close();
            }
            if ( null != g_FormMemo )
            {
                g_FormMemo.Close();
            }
            if ( null != g_FormSetting )
            {
                g_FormSetting.Close();
            }

            // A maximized or minimized window is restored so Location and Size are its normal
            // bounds; bounds below 400x225 are replaced with 800x450.
            if ( FormWindowState.Normal != WindowState )
            {
                WindowState = FormWindowState.Normal;
                if ( Size.Width < 400 || Size.Height < 225 )
                {
                    Size = new Size( 800, 450 );
                }
            }

            // Per-bible fonts are saved as a comma list: fonts 0, 2 and 1 give "0,2,1" once the
            // trailing comma is cut off.
            String strIndexFont = String.Empty;
            if ( g_IndexFont.Count > 0 )
            {
                foreach ( int nFont in g_IndexFont )
                {
                    strIndexFont += nFont.ToString() + ',';
                }
                strIndexFont = strIndexFont.Substring( 0, strIndexFont.Length - 1 );
                Properties.Settings.Default.IndexBibleFont = strIndexFont;
            }
            Properties.Settings.Default.Location = Location;
            Properties.Settings.Default.Size = Size;
            Properties.Settings.Default.CultureUI = Thread.CurrentThread.CurrentUICulture;
            Properties.Settings.Default.Culture = Thread.CurrentThread.CurrentCulture;
            Properties.Settings.Default.IndexBible = IndexBible;
            Properties.Settings.Default.Save();

            return;
        }
        /// <summary>
        /// Modal book picker over this window; a changed IndexBook in the shared settings means a
        /// new book, opened at chapter 1, verse 1. An unchanged index leaves the view alone.
        /// </summary>
        private void buttonBook_Click(object sender, EventArgs e)
        {
            int nBookIndex = Properties.Settings.Default.IndexBook;
            g_FormBook = new FormBook( this );
            g_FormBook.Location = this.Location;
            g_FormBook.Size = this.Size;
            g_FormBook.ShowDialog();

            g_FormBook = null;
            if ( nBookIndex.Equals( Properties.Settings.Default.IndexBook ) )
            {
                return;
            }
            UpdateBookButton();
            GetChapter();
            Properties.Settings.Default.IndexChapter = 0;
            Properties.Settings.Default.IndexVerse = 0;
            UpdateChapterButton();
            UpdateVerses(false);
            
            return;
        }
        /// <summary>
        /// Modal chapter picker; a changed chapter or verse index re-renders at that verse.
        /// </summary>
        private void buttonChapter_Click(object sender, EventArgs e)
        {
            int nChapterIndex = Properties.Settings.Default.IndexChapter;
            int nVerseIndex = Properties.Settings.Default.IndexVerse;

            g_FormChapter = new FormChapter( this );
            g_FormChapter.Location = this.Location;
            g_FormChapter.Size = this.Size;
            g_FormChapter.ShowDialog();

            g_FormChapter = null;
            if ( nChapterIndex.Equals( Properties.Settings.Default.IndexChapter ) && nVerseIndex.Equals( Properties.Settings.Default.IndexVerse ) )
            {
                return;
            }
            UpdateChapterButton();
            UpdateVerses();
            
            return;
        }
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            ShowFormSetting();
            return;
        }
        /// <summary>
        /// Wrapping changes with the width, so the line starts are rebuilt.
        /// </summary>
        private void richTextBoxBible_SizeChanged(object sender, EventArgs e)
        {
            GenListLineIndex();

            return;
        }
        private void buttonFind_Click(object sender, EventArgs e)
        {
            ShowFormFind();
            return;
        }
        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }
        private void buttonMemo_Click(object sender, EventArgs e)
        {
            ShowFormMemo();
 
            return;
        }
        /// <summary>
        /// Each wheel event moves exactly one verse, whatever the size of Delta: up goes to the
        /// previous verse, down to the next.
        /// </summary>
        private void FormViewBible_MouseWheel(object sender, MouseEventArgs e)
        {
            if ( 0 == e.Delta )
            {
                return;
            }
            if ( 0 < e.Delta )
            {
                VersePrevious();
            }
            else
            {
                VerseNext();
            }
            return;
        }
        /// <summary>
        /// The filter is application-wide and each FormViewBible adds its own, so every open window
        /// sees every key message, including keys meant for other windows. The navigation keys
        /// therefore check IsFocused first, and the shortcuts IsKeyForThis. Returning true
        /// swallows the message so the focused control never sees it.
        /// </summary>
        public bool PreFilterMessage(ref Message message)
        {
            bool bRet = false;
            if ( message.Msg == WM_KEYDOWN )
            {
                // The virtual-key code is in WParam; converting through long truncates instead of
                // throwing for a 64-bit IntPtr, and masking with KeyCode drops the modifier bits.
                Keys keyCode = (Keys)(int)(long)message.WParam & Keys.KeyCode;
                switch ( keyCode )
                {
                    case Keys.ShiftKey:
                        g_ShiftKey = true;
                        break;
                    case Keys.ControlKey:
                        g_ControlKey = true;
                        break;
                    // Home and End are handled but not swallowed, so the focused control also gets
                    // them.
                    case Keys.Home:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        VerseTop();
                        break;
                    case Keys.End:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        VerseEnd();
                        break;
                    // Page keys are swallowed after handling, so the focused control does not act
                    // on them as well.
                    case Keys.PageDown:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        PageNext();
                        bRet = true;
                        break;
                    case Keys.PageUp:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        PagePrevious();
                        bRet = true;
                        break;
                    case Keys.Down:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        // Shift is checked before Ctrl, so Ctrl+Shift+Down acts like Shift+Down.
                        if ( g_ShiftKey )
                        {
                            VerseEnd();
                            bRet = true;
                        }
                        else if ( g_ControlKey )
                        {
                            ChapterEnd();
                            bRet = true;
                        }
                        else
                        {
                            VerseNext();
                            bRet = true;
                        }
                        break;
                    case Keys.Up:
                        if ( !IsFocused() )
                        {
                            break;
                        }
                        if ( g_ShiftKey )
                        {
                            VerseTop();
                            bRet = true;
                        }
                        else if ( g_ControlKey )
                        {
                            ChapterTop();
                            bRet = true;
                        }
                        else
                        {
                            VersePrevious();
                            bRet = true;
                        }
                        break;
                    // Ctrl+D, Ctrl+F, Ctrl+M and Ctrl+L open the download, find, memo and language
                    // windows; IsKeyForThis limits each to the viewer whose window has the key,
                    // and the message still reaches the control.
                    case Keys.D:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        ShowFormDownload();
                        break;
                    case Keys.F:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        ShowFormFind();
                        break;
                    case Keys.M:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        ShowFormMemo();
                        break;
                    case Keys.L:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        ShowFormLanguage();
                        break;
                    // With Ctrl, both minus keys shrink and both plus keys enlarge the bible font;
                    // these messages are swallowed.
                    case Keys.OemMinus:
                    case Keys.Subtract:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        FontSmaller();
                        bRet = true;
                        break;
                    case Keys.Add:
                    case Keys.Oemplus:
                        if ( !g_ControlKey || !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        FontLarger();
                        bRet = true;
                        break;
                    // F1 opens the help page in the default browser, chosen by whether the saved
                    // UI culture is exactly "ja".
                    case Keys.F1:
                        if ( !IsKeyForThis( message ) )
                        {
                            break;
                        }
                        if ( Properties.Settings.Default.CultureUI.Name == "ja" )
                        {
                            System.Diagnostics.Process.Start( "http://vendor.example/ja/ViewBible/Help/" );
                        }
                        else
                        {
                            System.Diagnostics.Process.Start( "http://vendor.example/en/ViewBible/Help/" );
                        }
                        break;
                }
            }
            else if ( message.Msg == WM_KEYUP )
            {
                // Releasing Shift or Ctrl clears the flag set on key-down.
                Keys keyCode = (Keys)(int)(long)message.WParam & Keys.KeyCode;
                switch ( keyCode )
                {
                    case Keys.ShiftKey:
                        g_ShiftKey = false;
                        break;
                    case Keys.ControlKey:
                        g_ControlKey = false;
                        break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Alt with an arrow key switches testament (Up, Down) or bible (Left, Right). The Alt bit
        /// comes from the modifier part of keyData, and Alt alone (Keys.Menu) does nothing here.
        /// Base processing runs in every case, so the default dialog handling of the same keys
        /// still happens.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool bAlt = false;
            int nKeyData = (int)keyData;

            if ( (nKeyData & (int)Keys.Alt) != 0 )
            {
                bAlt = true;
            }

            nKeyData &= (int)Keys.KeyCode;
            Keys key = (Keys)(nKeyData);

            switch ( key )
            {
                case Keys.Menu:
                    break;
                default:
                    if ( bAlt )
                    {
                        switch ( key )
                        {
                            case Keys.Down:
                                TestamentNext();
                                break;
                            case Keys.Up:
                                TestamentPrevious();
                                break;
                            case Keys.Right:
                                BibleNext();
                                break;
                            case Keys.Left:
                                BiblePrevious();
                                break;
                        }
                    }
                    break;
            }
            return base.ProcessDialogKey( keyData );
        }
        /// <summary>
        /// True when the key goes to this window or to its find, memo or settings window, so that
        /// of several open viewers only one answers a shortcut.
        /// </summary>
        private bool IsKeyForThis(Message message)
        {
            // FromChildHandle finds the control for the window handle the message is addressed to,
            // and FindForm its top-level form.
            Control control = Control.FromChildHandle( message.HWnd );
            Form form = (control == null) ? null : control.FindForm();
            return form != null && (form == this || form == g_FormFind || form == g_FormMemo || form == g_FormSetting);
        }
        /// <summary>
        /// Navigation keys count for this viewer only when the form, a button or the split
        /// container has focus; the rich text box is not in the list, so while it has focus the
        /// arrow and page keys get its own handling.
        /// </summary>
        private bool IsFocused()
        {
            if ( this.Focused || buttonBook.Focused || buttonChapter.Focused
                || buttonFind.Focused || buttonMemo.Focused || buttonSetting.Focused
                || buttonSwitch.Focused || buttonExit.Focused || splitContainerBase.Focused )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Brings the next open tool window forward, cycling find (0), memo (1) and settings (2)
        /// from the saved IndexChild and trying at most three. Setting i to 1 ends the loop after
        /// the index has moved past the window shown. With IndexChild 1, memo closed and settings
        /// open, settings comes forward and IndexChild becomes 0.
        /// </summary>
        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            for ( int i = 3; i > 0; i-- )
            {
                switch ( Properties.Settings.Default.IndexChild )
                {
                    case 0:
                        if ( null != g_FormFind )
                        {
                            g_FormFind.BringToFront();
                            i = 1;
                        }
                        break;
                    case 1:
                        if ( null != g_FormMemo )
                        {
                            g_FormMemo.BringToFront();
                            i = 1;
                        }
                        break;
                    case 2:
                        if ( null != g_FormSetting )
                        {
                            g_FormSetting.BringToFront();
                            i = 1;
                        }
                        break;
                }
                Properties.Settings.Default.IndexChild++;
                if ( Properties.Settings.Default.IndexChild > 2 )
                {
                    Properties.Settings.Default.IndexChild = 0;
                }
            }
            return;
        }
        /// <summary>
        /// A left press starts a drag: it remembers the y, copies the screen pixels of the text box
        /// area into g_BibleBitmap, and shows that copy in the picture box, which MouseMove then
        /// shifts.
        /// </summary>
        private void Panel2_MouseDown(object sender, MouseEventArgs e)
        {
            if ( e.Button != MouseButtons.Left )
            {
                return;
            }
            g_MouseDownY = e.Y;
            Point pt = richTextBoxBible.PointToScreen( richTextBoxBible.Location );
            g_BibleBitmap = new Bitmap( richTextBoxBible.Width, richTextBoxBible.Height );
            using ( Graphics g = Graphics.FromImage( g_BibleBitmap ) )
            {
                g.CopyFromScreen( pt.X, pt.Y, 0, 0, richTextBoxBible.Size );
            }
            pictureBoxBible.Visible = true;
            pictureBoxBible.Image = g_BibleBitmap;
            return;
        }
        /// <summary>
        /// Ends a drag. A drag upward (press at 300, release at 200, nDiff 100) moves forward and a
        /// drag downward back; at the chapter end or start the chapter changes instead. Otherwise
        /// the character at y 1 + nDiff is scrolled to the top with the same select-and-scroll
        /// steps as ScrollToChapterVerse.
        /// </summary>
        private void Panel2_MouseUp(object sender, MouseEventArgs e)
        {
            if ( e.Button != MouseButtons.Left )
            {
                return;
            }

            pictureBoxBible.Visible = false;

            if ( g_MouseDownY == e.Y )
            {
                return;
            }

            int nDiff = g_MouseDownY - e.Y;
            if ( 0 < nDiff )
            {
                if ( IsChapterEndAppeared() )
                {
                    ChapterNext();
                    return;
                }
            }
            else if ( 0 > nDiff )
            {
                if ( IsChapterTopAppeared() )
                {
                    ChapterPrevious();
                    return;
                }
            }

            int pos = richTextBoxBible.GetCharIndexFromPosition( new Point( 1, 1 + nDiff ) );
            richTextBoxBible.Select( richTextBoxBible.Text.Length, 0 );
            richTextBoxBible.ScrollToCaret();
            richTextBoxBible.Select( pos, 1 );
            richTextBoxBible.ScrollToCaret();
            richTextBoxBible.Select( pos, 0 );

            // The verse now on top becomes the position, which the chapter button and the other
            // windows then follow.
            Properties.Settings.Default.IndexVerse = GetCurrentTopVerseNumber() - 1;
            UpdateChapterButton();
            SynchronizeOthers();

            return;
        }
        /// <summary>
        /// Redraws the snapshot moved by the drag distance: a drag 50 pixels upward draws it 50
        /// pixels higher.
        /// </summary>
        private void Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if ( e.Button != MouseButtons.Left )
            {
                return;
            }
            if ( g_MouseDownY == e.Y )
            {
                return;
            }
            int nDiff = g_MouseDownY - e.Y;

            Bitmap bmpNew = new Bitmap( richTextBoxBible.Width, richTextBoxBible.Height );
            using ( Graphics g = Graphics.FromImage( bmpNew ) )
            {
                g.DrawImage( g_BibleBitmap, new Point( 0, -nDiff ) );
            }
            // The frame drawn by the move before is released; the snapshot itself stays.
            Image imageOld = pictureBoxBible.Image;
            pictureBoxBible.Image = bmpNew;
            if ( imageOld != g_BibleBitmap )
            {
                imageOld.Dispose();
            }
            return;
        }

        /// <summary>
        /// Dialog font from the localized DlgFonts list, picked by GetOurOsIndex; an index past the
        /// list falls back to the first entry through the caught exception, so "A,B" with OS index
        /// 2 yields A.
        /// </summary>
        public Font GetOurDefaultDlgFont( float size )
        {
            int nOsIndex = GetOurOsIndex();

            String strDlgFonts = ViewBibleResourceManager.GetString( "DlgFonts" );
            String[] arrayFontNames = strDlgFonts.Split( ',' );
            String strFont = "MS Shell Dlg 2";
            if ( arrayFontNames.Length > 0 )
            {
                strFont = arrayFontNames[0];
                try
                {
                    strFont = arrayFontNames[nOsIndex];
                }
                catch
                {
                }
            }
            Font font = new Font( strFont, size, FontStyle.Regular, this.Font.Unit, g_CharSet, false );
            return font;
        }
        /// <summary>
        /// Next larger size from ListFontSize, keeping family and style and taking charset and
        /// vertical flag for the current bible; at the largest size nothing changes. The text is
        /// re-rendered because wrapping changes.
        /// </summary>
        public void FontLarger()
        {
            int nIndexFontSize = Properties.Settings.Default.IndexFontSize;
            if ( nIndexFontSize >= ListFontSize.Count - 1 )
            {
                return;
            }
            nIndexFontSize++;

            Font fontNew = new Font( richTextBoxBible.Font.FontFamily, ListFontSize[nIndexFontSize], richTextBoxBible.Font.Style, richTextBoxBible.Font.Unit, GetBibleCharset(), GetBibleGdiVerticalFont() );
            richTextBoxBible.Font = fontNew;
            Properties.Settings.Default.IndexFontSize = nIndexFontSize;
            ShowVerses();

            return;
        }
        /// <summary>
        /// Next smaller size; at index 0 nothing changes.
        /// </summary>
        public void FontSmaller()
        {
            int nIndexFontSize = Properties.Settings.Default.IndexFontSize;
            if ( 0 >= nIndexFontSize )
            {
                return;
            }
            nIndexFontSize--;

            Font fontNew = new Font( richTextBoxBible.Font.FontFamily, ListFontSize[nIndexFontSize], richTextBoxBible.Font.Style, richTextBoxBible.Font.Unit, GetBibleCharset(), GetBibleGdiVerticalFont() );
            richTextBoxBible.Font = fontNew;
            Properties.Settings.Default.IndexFontSize = nIndexFontSize;
            ShowVerses();

            return;
        }
        /// <summary>
        /// Advances to the next font of g_ListFont, wrapping: with three fonts, 2 goes to 0. A
        /// saved index out of range is treated as 0 and so becomes 1. If the Font cannot be built,
        /// the current one stays. The choice is kept both as IndexFont and for this bible in
        /// g_IndexFont.
        /// </summary>
        public void FontNext()
        {
            int nIndexFont = Properties.Settings.Default.IndexFont;
            if ( g_ListFont.Count < 1 )
            {
                return;
            }
            if ( 0 > nIndexFont || nIndexFont >= g_ListFont.Count )
            {
                nIndexFont = 0;
            }
            nIndexFont++;
            if ( nIndexFont >= g_ListFont.Count )
            {
                nIndexFont = 0;
            }
            Font fontNew = null;
            try
            {
                fontNew = new Font( g_ListFont[nIndexFont], richTextBoxBible.Font.Size, richTextBoxBible.Font.Style, richTextBoxBible.Font.Unit, GetBibleCharset(), GetBibleGdiVerticalFont() );
            }
            catch
            {
            }
            if ( null == fontNew )
            {
                return;
            }
            richTextBoxBible.Font = fontNew;
            Properties.Settings.Default.IndexFont = nIndexFont;
            g_IndexFont[IndexBible] = nIndexFont;
            ShowVerses();

            return;
        }
        /// <summary>
        /// Toggles vertical GDI layout and rebuilds the font with the new flag.
        /// </summary>
        public void FontVerticalChange()
        {
            if ( !Utility.IsFECulture( ListCultureBible[IndexBible] ) && !Properties.Settings.Default.GdiVerticalFormat )
            {
                // Only Far East text can be switched to vertical form
                return;
            }
            Properties.Settings.Default.GdiVerticalFormat = !Properties.Settings.Default.GdiVerticalFormat;
            Font fontNew = new Font( richTextBoxBible.Font.FontFamily, richTextBoxBible.Font.Size, richTextBoxBible.Font.Style, richTextBoxBible.Font.Unit, GetBibleCharset(), Properties.Settings.Default.GdiVerticalFormat );
            richTextBoxBible.Font = fontNew;
            ShowVerses();

            return;
        }
        /// <summary>
        /// Cycles IndexColor through 0 to 3 and back to 0, then re-renders in the new colors.
        /// </summary>
        public void NextColor()
        {
            Properties.Settings.Default.IndexColor++;
            if ( Properties.Settings.Default.IndexColor > 3 )
            {
                Properties.Settings.Default.IndexColor = 0;
            }
            SetColorFromIndex();
            ShowVerses();

            return;
        }
        /// <summary>
        /// Charset for the current bible's culture, so "zh-TW" gives CHINESEBIG5_CHARSET; other
        /// cultures give ANSI_CHARSET, and with no bible loaded g_CharSet is used.
        /// </summary>
        private byte GetBibleCharset()
        {
            if ( ListCultureBible.Count < 1 )
            {
                return g_CharSet;
            }
            switch ( ListCultureBible[IndexBible] )
            {
                case "ja":
                case "ja-JP":
                    return (byte)CharSet.SHIFTJIS_CHARSET;
                case "zh-Hant":
                case "zh-CHT":
                case "zh-SG":
                case "zh-MO":
                case "zh-HK":
                case "zh-TW":
                    return (byte)CharSet.CHINESEBIG5_CHARSET;
                case "zh-Hans":
                case "zh-CHS":
                case "zh-CN":
                    return (byte)CharSet.GB2312_CHARSET;
                case "ko":
                case "ko-KR":
                    return (byte)CharSet.HANGEUL_CHARSET;
            }
            return (byte)CharSet.ANSI_CHARSET;
        }
        /// <summary>
        /// A Far East bible follows the setting. Any other bible gets false; the setting is kept
        /// while another loaded bible is Far East, so switching back restores vertical layout, and
        /// cleared when none is.
        /// </summary>
        private bool GetBibleGdiVerticalFont()
        {
            if ( ListCultureBible.Count < 1 )
            {
                return Properties.Settings.Default.GdiVerticalFormat;
            }
            if ( Utility.IsFECulture( ListCultureBible[IndexBible] ) )
            {
                return Properties.Settings.Default.GdiVerticalFormat;
            }
            foreach ( String strCulture in ListCultureBible )
            {
                if ( Utility.IsFECulture( strCulture ) )
                {
                    return false;
                }
            }
            Properties.Settings.Default.GdiVerticalFormat = false;
            return false;
        }
        /// <summary>
        /// Combines two number colors with two text colors: 0 or any other value gives both first
        /// choices, 1 the second number color, 2 the second text color, 3 both second ones.
        /// </summary>
        private void SetColorFromIndex()
        {
            switch ( Properties.Settings.Default.IndexColor )
            {
                case 1:
                    g_ColorNumber = Properties.Settings.Default.ColorNumber1;
                    g_ColorText = Properties.Settings.Default.ColorText0;
                    break;
                case 2:
                    g_ColorNumber = Properties.Settings.Default.ColorNumber0;
                    g_ColorText = Properties.Settings.Default.ColorText1;
                    break;
                case 3:
                    g_ColorNumber = Properties.Settings.Default.ColorNumber1;
                    g_ColorText = Properties.Settings.Default.ColorText1;
                    break;
                default:
                    g_ColorNumber = Properties.Settings.Default.ColorNumber0;
                    g_ColorText = Properties.Settings.Default.ColorText0;
                    break;
            }
            return;
        }
        /// <summary>
        /// Reads the Fonts list for the current bible's culture by setting that UI culture only for
        /// the lookup and the charset, then restoring it, and picks this bible's saved font index;
        /// an index outside the list becomes 0. Without bibles, the current UI culture is used.
        /// </summary>
        private void GenerateFontList()
        {
            String[] fonts;
            if ( ListCultureBible.Count > 0 )
            {
                CultureInfo ciUICurrent = Thread.CurrentThread.CurrentUICulture;
                CultureInfo ciNew = new CultureInfo( ListCultureBible[IndexBible] );
                Thread.CurrentThread.CurrentUICulture = ciNew;
                fonts = ViewBibleResourceManager.GetString( "Fonts" ).Split( ',' );
                g_CharSet = GetCharsetFromUICulture();
                Thread.CurrentThread.CurrentUICulture = ciUICurrent;

                // With bibles loaded but no per-bible list yet, this makes the choice fall to font
                // 0.
                Properties.Settings.Default.IndexFont = 0;
            }
            else
            {
                fonts = ViewBibleResourceManager.GetString( "Fonts" ).Split( ',' );
                g_CharSet = GetCharsetFromUICulture();
            }
            g_ListFont.Clear();
            foreach ( String str in fonts )
            {
                g_ListFont.Add( str );
            }
            int nIndexFont;
            if ( g_IndexFont.Count > 0 )
            {
                nIndexFont = g_IndexFont[IndexBible];
            }
            else
            {
                nIndexFont = Properties.Settings.Default.IndexFont;
            }
            if ( 0 > nIndexFont || nIndexFont >= g_ListFont.Count )
            {
                nIndexFont = 0;
            }
            Properties.Settings.Default.IndexFont = nIndexFont;

            return;
        }
        /// <summary>
        /// Parses the space-separated FontSizes setting with the current culture, which Startup
        /// sets just before; "9 10.5 12" gives three sizes. Entries that fail are skipped, an empty
        /// result gets 9.75, and a saved size index past the end becomes 0.
        /// </summary>
        private void GenerateFontSizeList()
        {
            ListFontSize.Clear();

            String[] arrayStr = Properties.Settings.Default.FontSizes.Split( ' ' );
            foreach ( String val in arrayStr )
            {
                try
                {
                    float fVal = float.Parse( val );
                    ListFontSize.Add( fVal );
                }
                catch
                {
                }
            }
            if ( ListFontSize.Count < 1 )
            {
                ListFontSize.Add( 9.75f );
            }
            int nIndexFontSize = Properties.Settings.Default.IndexFontSize;
            if ( nIndexFontSize >= ListFontSize.Count )
            {
                nIndexFontSize = 0;
                Properties.Settings.Default.IndexFontSize = nIndexFontSize;
            }
            return;
        }
        /// <summary>
        /// Charset from the thread's UI culture name, with the same mapping as GetBibleCharset;
        /// GenerateFontList calls it while that culture is switched to the bible's.
        /// </summary>
        private byte GetCharsetFromUICulture()
        {
            String str = Thread.CurrentThread.CurrentUICulture.Name;
            byte nCharset = (byte)CharSet.ANSI_CHARSET;

            switch ( str )
            {
                case "ja":
                case "ja-JP":
                    nCharset = (byte)CharSet.SHIFTJIS_CHARSET;
                    break;
                case "zh-Hant":
                case "zh-CHT":
                case "zh-SG":
                case "zh-MO":
                case "zh-HK":
                case "zh-TW":
                    nCharset = (byte)CharSet.CHINESEBIG5_CHARSET;
                    break;
                case "zh-Hans":
                case "zh-CHS":
                case "zh-CN":
                    nCharset = (byte)CharSet.GB2312_CHARSET;
                    break;
                case "ko":
                case "ko-KR":
                    nCharset = (byte)CharSet.HANGEUL_CHARSET;
                    break;
                default:
                    nCharset = (byte)CharSet.ANSI_CHARSET;
                    break;
            }
            return nCharset;
        }
        /// <summary>
        /// Font for the text box: on a first run, recognized by an unset DateStarted, the default
        /// dialog font at the saved size; otherwise the saved family from g_ListFont with the
        /// bible's charset and vertical flag. IndexFont and IndexFontSize must already be in range,
        /// which GenerateFontList and GenerateFontSizeList arrange.
        /// </summary>
        private Font GetSavedFont()
        {
            Font font = null;
            if ( Properties.Settings.Default.DateStarted.Year < 2009 )
            {
                font = GetOurDefaultDlgFont( ListFontSize[Properties.Settings.Default.IndexFontSize] );
            }
            else
            {
                font = new Font( g_ListFont[Properties.Settings.Default.IndexFont],
                        ListFontSize[Properties.Settings.Default.IndexFontSize],
                        FontStyle.Regular, Font.Unit,
                        GetBibleCharset(), GetBibleGdiVerticalFont() );
            }
            return font;
        }
        /// <summary>
        /// Rebuilds the font list for the current bible and applies its saved family at the current
        /// size and style.
        /// </summary>
        private void SwitchFont()
        {
            GenerateFontList();

            Font fontNew = new Font( g_ListFont[Properties.Settings.Default.IndexFont], richTextBoxBible.Font.Size,
                    richTextBoxBible.Font.Style, richTextBoxBible.Font.Unit, GetBibleCharset(), GetBibleGdiVerticalFont() );
            richTextBoxBible.Font = fontNew;
            return;
        }
    }
}
