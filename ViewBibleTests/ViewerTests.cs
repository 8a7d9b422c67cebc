/*
 * Drives the viewer end to end through the harness. Each test gets a fresh Documents folder and
 * default settings from NewDocuments, then opens FormViewBible. It acts through clicks, key
 * messages fed to the viewer's message filter, or private handlers called by reflection. It reads
 * the results from button texts, the verse box and Settings.Default. Modal dialogs are answered by
 * handlers queued with OnModal or AnswerMessageBoxes before the call that opens them, because that
 * call does not return until the dialog closes. Most tests close their viewer in finally, so that
 * the next test starts with no viewer open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelvoLio.ViewBible;
using Xunit;
using static ViewBibleTests.Harness;
using Settings = BelvoLio.ViewBible.Properties.Settings;

namespace ViewBibleTests
{
    public class ViewerTests
    {
        [Fact]
        public void StartShowsTheSavedChapterInColourAndRecordsTheTrialStart()
        {
            // Only the English sample is installed and the settings are at their defaults, so the
            // viewer opens at Genesis 1:1.
            string docs = NewDocuments( En );
            // The viewer is shown directly rather than through NewViewer, so no help file was
            // placed beforehand and the start must put one in.
            FormViewBible viewer = Shown( new FormViewBible() );
            try
            {
                Assert.True( File.Exists( Path.Combine( BibleData( docs ), "ViewBibleHelpEn.rtf" ) ) );
                Assert.True( Directory.Exists( Path.Combine( docs, "BelvoLio", "ViewBible" ) ) );
                Assert.Equal( "View Bible - Sample Bible (English)", viewer.Text );
                Assert.Equal( "&K) Genesis", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                string text = Text( viewer );
                Assert.StartsWith( "1:1 A child remembered the quiet hills while the rain fell. 1:2 ", text );
                Assert.Contains( " 1:30 ", text );
                RichTextBox box = Get<RichTextBox>( viewer, "richTextBoxBible" );
                // Characters 0 to 2 are the verse number "1:1", drawn in Salmon. From index 4 the
                // verse text is drawn in DarkOliveGreen.
                box.Select( 0, 3 );
                Assert.Equal( Color.Salmon.ToArgb(), box.SelectionColor.ToArgb() );
                box.Select( 4, 5 );
                Assert.Equal( Color.DarkOliveGreen.ToArgb(), box.SelectionColor.ToArgb() );
                // A start date in 2009 or later is taken as proof that the first start was
                // recorded.
                Assert.True( Settings.Default.DateStarted.Year >= 2009 );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void BookListShowsThatBooksFirstChapterAndCloseChangesNothing()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                OnModal<FormBook>( book =>
                {
                    List<Button> buttons = Get<List<Button>>( book, "g_ListBookButton" );
                    // The English sample has 66 books. Genesis, the current book, cannot be
                    // chosen.
                    Assert.Equal( 66, buttons.Count );
                    Assert.False( buttons[0].Enabled );
                    // Index 42 is John, the 43rd book.
                    buttons[42].PerformClick();
                    return true;
                } );
                // The handler above is queued first because this click does not return until the
                // book list closes.
                Click( viewer, "buttonBook" );
                Assert.Equal( "&K) John", BookButton( viewer ) );
                // The newly chosen book opens at chapter 1, verse 1.
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                Assert.Equal( 42, Settings.Default.IndexBook );

                OnModal<FormBook>( book =>
                {
                    Assert.False( Get<List<Button>>( book, "g_ListBookButton" )[42].Enabled );
                    // Closing without a pick must leave John in place.
                    Get<Button>( book, "g_ButtonClose" ).PerformClick();
                    return true;
                } );
                Click( viewer, "buttonBook" );
                Assert.Equal( "&K) John", BookButton( viewer ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void ChapterButtonsAndTypedChapterVerseGoThere()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                OnModal<FormChapter>( chapter =>
                {
                    List<Button> buttons = Get<List<Button>>( chapter, "g_ListChapterButton" );
                    // Genesis in the sample has three chapters, and chapter 1 is the current one.
                    Assert.Equal( 3, buttons.Count );
                    Assert.False( buttons[0].Enabled );
                    buttons[2].PerformClick();
                    return true;
                } );
                Click( viewer, "buttonChapter" );
                Assert.Equal( "&C) 3 : 1", ChapterButton( viewer ) );
                Assert.StartsWith( "3:1 ", Text( viewer ) );

                OnModal<FormChapter>( chapter =>
                {
                    // A full-width 2, an ideographic space and a half-width 16 are mixed in one
                    // entry.
                    Get<TextBox>( chapter, "textBoxChapter" ).Text = "２　16";
                    // Enter is simulated by calling the key handler with a carriage return.
                    Call( chapter, "textBoxChapter_KeyPress", null, new KeyPressEventArgs( '\r' ) );
                    return true;
                } );
                Click( viewer, "buttonChapter" );
                Assert.Equal( "&C) 2 : 16", ChapterButton( viewer ) );
                // Verse 16 is stored zero-based, as 15.
                Assert.Equal( 15, Settings.Default.IndexVerse );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void ChapterInput_ChapterAndVerseInEitherDigitsAndSpaceOutOfRangeAndEmpty()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // The form is created but never shown: GoToChapterVerse is called directly and
                // returns whether the entry was accepted.
                FormChapter chapter = new FormChapter( viewer );
                Func<string, bool> go = text =>
                {
                    Get<TextBox>( chapter, "textBoxChapter" ).Text = text;
                    return (bool)Call( chapter, "GoToChapterVerse" );
                };
                Assert.True( go( "3 16" ) );
                // Both indexes are zero-based, so "3 16" gives chapter index 2 and verse index 15.
                Assert.Equal( new[] { 2, 15 }, new[] { Settings.Default.IndexChapter, Settings.Default.IndexVerse } );
                Assert.True( go( "２　５" ) );
                Assert.Equal( new[] { 1, 4 }, new[] { Settings.Default.IndexChapter, Settings.Default.IndexVerse } );
                Assert.True( go( "3" ) );
                // A chapter number alone goes to the first verse of that chapter.
                Assert.Equal( new[] { 2, 0 }, new[] { Settings.Default.IndexChapter, Settings.Default.IndexVerse } );
                // Genesis has three chapters, so 4 is refused. A 0, an empty entry and three
                // numbers are refused too.
                Assert.False( go( "4 1" ) );
                Assert.False( go( "0" ) );
                Assert.False( go( "" ) );
                Assert.False( go( "1 2 3" ) );
                // The refused entries leave the place set by "3" unchanged.
                Assert.Equal( new[] { 2, 0 }, new[] { Settings.Default.IndexChapter, Settings.Default.IndexVerse } );
                // Chapter 2 has fewer than 31 verses, so this entry is refused and the verse index
                // stays 0.
                Assert.False( go( "2 31" ) );
                Assert.Equal( 0, Settings.Default.IndexVerse );
                chapter.Dispose();
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void KeysWheelAndDragMoveThroughTheText()
        {
            string docs = NewDocuments( En, Ja );
            Settings.Default.LineFeed = 2;
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // Down moves one verse, and Shift+Down jumps to the last verse of the chapter,
                // which is 1:30 in this sample.
                Key( viewer, Keys.Down );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
                Key( viewer, Keys.Down, Keys.Shift );
                Assert.Equal( "&C) 1 : 30", ChapterButton( viewer ) );
                // Down from the last verse crosses into chapter 2 and redraws the text from 2:1.
                // Up then comes back to 1:30.
                Key( viewer, Keys.Down );
                Assert.Equal( "&C) 2 : 1", ChapterButton( viewer ) );
                Assert.StartsWith( "2:1 ", Text( viewer ) );
                Key( viewer, Keys.Up );
                Assert.Equal( "&C) 1 : 30", ChapterButton( viewer ) );
                Key( viewer, Keys.Home );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                // PageDown advances by the number of verses in view, so from 1:1 it stops
                // somewhere between index 2 and index 28.
                Key( viewer, Keys.PageDown );
                int afterPage = Settings.Default.IndexVerse;
                Assert.True( afterPage > 1 && afterPage < 29, "a page moves by the verses in view" );
                Key( viewer, Keys.PageUp );
                Assert.True( Settings.Default.IndexVerse < afterPage );
                Key( viewer, Keys.End );
                Assert.Equal( "&C) 1 : 30", ChapterButton( viewer ) );
                // Ctrl+Up goes to the first verse of the chapter.
                Key( viewer, Keys.Up, Keys.Control );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                // A wheel delta of -120 moves one verse forward, and +120 moves one verse back.
                Call( viewer, "FormViewBible_MouseWheel", null, new MouseEventArgs( MouseButtons.None, 0, 0, 0, -120 ) );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
                Call( viewer, "FormViewBible_MouseWheel", null, new MouseEventArgs( MouseButtons.None, 0, 0, 0, 120 ) );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                // A drag from y 300 to y 100 is an upward drag. It scrolls forward but stays in
                // chapter 1.
                Call( viewer, "Panel2_MouseDown", null, new MouseEventArgs( MouseButtons.Left, 1, 5, 300, 0 ) );
                Call( viewer, "Panel2_MouseMove", null, new MouseEventArgs( MouseButtons.Left, 0, 5, 200, 0 ) );
                Call( viewer, "Panel2_MouseUp", null, new MouseEventArgs( MouseButtons.Left, 1, 5, 100, 0 ) );
                Assert.True( Settings.Default.IndexVerse > 1, "a drag up moves forward" );
                Assert.Equal( 0, Settings.Default.IndexChapter );

                // Vertical layout, with full-width verse numbers.
                AltKey( viewer, Keys.Right );
                // Alt+Right has switched to the Japanese bible, and FontVerticalChange is called
                // before redrawing at Genesis 1:1.
                viewer.FontVerticalChange();
                viewer.ShowVerses( 0, 0, 0 );
                Key( viewer, Keys.PageDown );
                afterPage = Settings.Default.IndexVerse;
                Assert.True( afterPage > 1 && afterPage < 29, "a page moves by the verses in view" );
                // From the first verse of chapter 2, PageUp goes back into chapter 1.
                viewer.ShowVerses( 0, 1, 0 );
                Key( viewer, Keys.PageUp );
                Assert.Equal( 0, Settings.Default.IndexChapter );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void NavigationEdges_ChapterEndToNextChapterLastBookToFirstAndTestamentJumps()
        {
            string docs = NewDocuments( En );
            Settings.Default.LineFeed = 2;
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // Ctrl+Down goes to the last verse of the book, 3:30 here. Pressed again, it
                // enters the next book at 1:1.
                Key( viewer, Keys.Down, Keys.Control );
                Assert.Equal( "&C) 3 : 30", ChapterButton( viewer ) );
                Key( viewer, Keys.Down, Keys.Control );
                Assert.Equal( "&K) Exodus", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );

                // Alt+Down jumps from Exodus to Matthew, and from Matthew round to Genesis.
                AltKey( viewer, Keys.Down );
                Assert.Equal( "&K) Matthew", BookButton( viewer ) );
                AltKey( viewer, Keys.Down );
                Assert.Equal( "&K) Genesis", BookButton( viewer ) );
                // Alt+Up from Genesis wraps to Revelation at 1:2, the last verse in this sample.
                // Alt+Up from Revelation then lands in Malachi.
                AltKey( viewer, Keys.Up );
                Assert.Equal( "&K) Revelation", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
                AltKey( viewer, Keys.Up );
                Assert.Equal( "&K) Malachi", BookButton( viewer ) );

                // This Alt+Up from Malachi leaves the viewer at the last verse of the bible. Down
                // from there wraps to Genesis 1:1, and Up wraps back to Revelation 1:2.
                AltKey( viewer, Keys.Up );
                Key( viewer, Keys.Down );
                Assert.Equal( "&K) Genesis", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 1", ChapterButton( viewer ) );
                Key( viewer, Keys.Up );
                Assert.Equal( "&K) Revelation", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void AltArrowsAndTheBibleListSwitchBibleAtTheSamePlace()
        {
            string docs = NewDocuments( En, Ja );
            Settings.Default.LineFeed = 2;
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // The viewer moves to verse 1:2 first, so the switch can be seen to keep the
                // place.
                Key( viewer, Keys.Down );
                // Alt+Right shows the next bible, index 1, at the same book, chapter and verse.
                // From the last bible it wraps back to index 0.
                AltKey( viewer, Keys.Right );
                Assert.Equal( 1, viewer.IndexBible );
                Assert.Equal( "View Bible - サンプル聖書 (日本語)", viewer.Text );
                Assert.Equal( "&K) 創世記", BookButton( viewer ) );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
                Assert.StartsWith( "1:1 子どもは", Text( viewer ) );
                AltKey( viewer, Keys.Right );
                Assert.Equal( 0, viewer.IndexBible );

                Click( viewer, "buttonSetting" );
                // The click creates the settings form, which is then read from the viewer's
                // private field.
                FormSetting setting = Get<FormSetting>( viewer, "g_FormSetting" );
                OnModal<FormBible>( bible =>
                {
                    List<Button> buttons = Get<List<Button>>( bible, "g_ListBibleButton" );
                    // The bible that is already shown cannot be picked.
                    Assert.False( buttons[0].Enabled );
                    buttons[1].PerformClick();
                    return true;
                } );
                Click( setting, "buttonBible" );
                Assert.Equal( 1, viewer.IndexBible );
                // The settings form's bible button takes the new bible's name, and the place is
                // kept.
                Assert.Equal( "&B) サンプル聖書 (日本語)", Get<Button>( setting, "buttonBible" ).Text );
                Assert.Equal( "&C) 1 : 2", ChapterButton( viewer ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        /// <summary>
        /// Runs a search and returns the grid rows. The Find click fills the grid before the rows
        /// are read here.
        /// </summary>
        static List<DataGridViewRow> FindRows( FormFind find, string terms )
        {
            Get<TextBox>( find, "textBoxFind" ).Text = terms;
            Click( find, "buttonFind" );
            return Get<DataGridView>( find, "dataGridViewFind" ).Rows.Cast<DataGridViewRow>().ToList();
        }

        [Fact]
        public void FindListsVersesWithEveryTermAndShowsTheSelectedOne()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // Ctrl+F opens the find form and stores it in the viewer's g_FormFind.
                Key( viewer, Keys.F, Keys.Control );
                FormFind find = Get<FormFind>( viewer, "g_FormFind" );
                List<DataGridViewRow> rows = FindRows( find, "shepherd light" );
                Assert.NotEmpty( rows );
                // Column 5 holds the verse text, column 2 the book, column 3 the chapter and
                // column 4 the verse. Every row must contain both terms.
                Assert.All( rows, row => Assert.Contains( "shepherd", row.Cells[5].Value.ToString() ) );
                Assert.All( rows, row => Assert.Contains( "light", row.Cells[5].Value.ToString() ) );
                // Column 0 numbers the results with six digits, starting at 000001.
                Assert.Equal( "000001", rows[0].Cells[0].Value );
                // The total label counts all rows, and the count label shows the selected row,
                // which is the first one after a search.
                Assert.Equal( rows.Count.ToString(), Get<Label>( find, "labelTotal" ).Text );
                Assert.Equal( "1", Get<Label>( find, "labelCount" ).Text );

                DataGridViewRow second = rows[1];
                // Selecting the second row changes the count label to 2 and moves the viewer to
                // that verse.
                Get<DataGridView>( find, "dataGridViewFind" ).CurrentCell = second.Cells[5];
                Assert.Equal( "2", Get<Label>( find, "labelCount" ).Text );
                Assert.Equal( "&K) " + second.Cells[2].Value, BookButton( viewer ) );
                Assert.Equal( "&C) " + second.Cells[3].Value + " : " + second.Cells[4].Value, ChapterButton( viewer ) );

                // An empty search gives no rows and hides the total.
                Assert.Empty( FindRows( find, "" ) );
                Assert.False( Get<Label>( find, "labelTotal" ).Visible );

                // After a shrink to 300 and a widen to 1000, the text column must be 650 wide.
                find.Width = 300;
                find.Width = 1000;
                Assert.Equal( 650, Get<DataGridView>( find, "dataGridViewFind" ).Columns["ColumnText"].Width );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void FindTerms_AllMustMatchCaseIgnoredEitherSpace()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                Click( viewer, "buttonFind" );
                FormFind find = Get<FormFind>( viewer, "g_FormFind" );
                int both = FindRows( find, "shepherd light" ).Count;
                int shepherd = FindRows( find, "shepherd" ).Count;
                int light = FindRows( find, "light" ).Count;
                // With two terms both must match, so their count is above zero and below the count
                // of either term alone.
                Assert.True( 0 < both && both < Math.Min( shepherd, light ) );
                Assert.Equal( both, FindRows( find, "SHEPHERD Light" ).Count );
                // U+3000, the ideographic space, separates terms just as a plain space does.
                Assert.Equal( both, FindRows( find, "shepherd\u3000light" ).Count );
                Assert.Empty( FindRows( find, "shepherd nowhere" ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void MemoStampsAreSavedOnCloseAndShownAgain()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                Key( viewer, Keys.M, Keys.Control );
                FormMemo memo = Get<FormMemo>( viewer, "g_FormMemo" );
                // The date and weekday stamps come first in the memo, each followed by a space.
                Click( memo, "buttonDate" );
                Click( memo, "buttonWeekday" );
                Click( memo, "buttonTime" );
                string text = Get<RichTextBox>( memo, "richTextBoxMemo" ).Text;
                Assert.StartsWith( DateTime.Today.ToShortDateString() + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)DateTime.Today.DayOfWeek] + " ", text );
                // Closing writes ViewBibleMemoEn.rtf under the ViewBible folder in Documents and
                // saves the caret, which is at the end of the text here.
                Click( memo, "buttonClose" );
                Assert.True( File.Exists( Path.Combine( docs, "BelvoLio", "ViewBible", "ViewBibleMemoEn.rtf" ) ) );
                Assert.Equal( text.Length, Settings.Default.RichTextMemoSelectionStart );

                Click( viewer, "buttonMemo" );
                RichTextBox again = Get<RichTextBox>( Get<FormMemo>( viewer, "g_FormMemo" ), "richTextBoxMemo" );
                // Trailing line feeds in the reloaded text are ignored.
                Assert.Equal( text, again.Text.TrimEnd( '\n' ) );
                // The caret is put back where it was saved.
                Assert.Equal( text.Length, again.SelectionStart );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void SettingsChangeFontSizeLineFeedColourAndShowTheHelp()
        {
            string docs = NewDocuments( En, Ja );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                RichTextBox box = Get<RichTextBox>( viewer, "richTextBoxBible" );
                Click( viewer, "buttonSetting" );
                FormSetting setting = Get<FormSetting>( viewer, "g_FormSetting" );
                // The help file's text is shown in the settings form.
                Assert.Contains( "View Bible - keys and buttons", Get<RichTextBox>( setting, "richTextBoxHelp" ).Text );

                // One click of the font button sets IndexFont to 1.
                Click( setting, "buttonFont" );
                Assert.Equal( 1, Settings.Default.IndexFont );
                Click( setting, "buttonLarger" );
                Assert.Equal( 11.25f, box.Font.Size );
                // Ctrl+plus and Ctrl+minus change the size just as the Larger and Smaller buttons
                // do. The size goes from 11.25 up to 12, then three steps down to 9.75.
                Key( viewer, Keys.Oemplus, Keys.Control );
                Assert.Equal( 12f, box.Font.Size );
                Key( viewer, Keys.OemMinus, Keys.Control );
                Click( setting, "buttonSmaller" );
                Click( setting, "buttonSmaller" );
                Assert.Equal( 9.75f, box.Font.Size );

                // Line feed cycles through its settings. The first click breaks the line between
                // verses, and two more clicks bring back the space.
                Click( setting, "buttonLineFeed" );
                Assert.Contains( "fell.\n1:2 ", Text( viewer ) );
                Click( setting, "buttonLineFeed" );
                Click( setting, "buttonLineFeed" );
                Assert.Contains( "fell. 1:2 ", Text( viewer ) );

                // The colour button changes the verse number colour from Salmon to RoyalBlue.
                Click( setting, "buttonColor" );
                box.Select( 0, 3 );
                Assert.Equal( Color.RoyalBlue.ToArgb(), box.SelectionColor.ToArgb() );

                Button vertical = Get<Button>( setting, "buttonVertical" );
                // The vertical button is hidden while the English bible is shown, and
                // FontVerticalChange does not turn vertical layout on for that bible.
                Assert.False( vertical.Visible );
                viewer.FontVerticalChange();
                Assert.False( Settings.Default.GdiVerticalFormat );
                AltKey( viewer, Keys.Right );
                Assert.True( vertical.Visible );
                // With the Japanese bible the button appears. Clicking it turns vertical layout
                // on, and the verse numbers become full width.
                vertical.PerformClick();
                Assert.True( Settings.Default.GdiVerticalFormat );
                Assert.StartsWith( "１:１ ", Text( viewer ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void HelpText_OpensAgainWhereItWasLeft()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                Click( viewer, "buttonSetting" );
                FormSetting setting = Get<FormSetting>( viewer, "g_FormSetting" );
                RichTextBox help = Get<RichTextBox>( setting, "richTextBoxHelp" );
                // Scrolls the help to its end, so the first visible character is past index 0.
                help.Select( help.Text.Length, 0 );
                help.ScrollToCaret();
                int top = help.GetCharIndexFromPosition( new Point( 1, 1 ) );
                Assert.True( top > 0 );
                // Closing stores the index of the top visible character, and reopening puts the
                // selection there.
                Click( setting, "buttonClose" );
                Assert.Equal( top, Settings.Default.RichTextHelpSelectionStart );
                Click( viewer, "buttonSetting" );
                Assert.Equal( top, Get<RichTextBox>( Get<FormSetting>( viewer, "g_FormSetting" ), "richTextBoxHelp" ).SelectionStart );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void WithNoBibleTheDownloadDialogFetchesOneAndDeleteModeRemovesOne()
        {
            string docs = NewDocuments();
            string data = BibleData( docs );
            // Closed with no bible there, the dialog comes again, from the same call and not a nested one.
            List<int> depths = new List<int>();
            // This handler is queued before the viewer starts, because with no bible the viewer
            // opens the download dialog while starting. The first two times the dialog appears, it
            // is closed without a download, and the stack depth taken each time must match.
            OnModal<FormDownload>( dialog =>
            {
                depths.Add( new System.Diagnostics.StackTrace().FrameCount );
                Get<Button>( dialog, "g_ButtonClose" ).PerformClick();
                if ( depths.Count < 2 )
                {
                    return false;
                }
                // Queues the handler that answers the third showing of the dialog by downloading
                // the English sample.
                Download( 0 );
                return true;
            } );
            FormViewBible viewer = Shown( new FormViewBible() );
            try
            {
                Assert.Equal( depths[0], depths[1] );
                Assert.True( File.Exists( Path.Combine( data, En ) ) );
                Assert.True( File.Exists( Path.Combine( data, "ViewBibleHelpEn.rtf" ) ) );
                Assert.StartsWith( "1:1 A child remembered", Text( viewer ) );

                // This is queued before Ctrl+D opens the dialog. It installs the Japanese sample,
                // then deletes the English one in Delete mode.
                Download( 1, dialog =>
                {
                    List<Button> buttons = Get<List<Button>>( dialog, "g_ListBibleButton" );
                    Get<CheckBox>( dialog, "checkBoxDelete" ).Checked = true;
                    Assert.True( buttons[0].Enabled && buttons[1].Enabled );
                    buttons[0].PerformClick();
                    Assert.False( buttons[0].Enabled );
                } );
                Key( viewer, Keys.D, Keys.Control );
                Assert.False( File.Exists( Path.Combine( data, En ) ) );
                // Only the Japanese bible is left, and the title follows it.
                Assert.Equal( new[] { "サンプル聖書 (日本語)" }, viewer.ListNameBible );
                Assert.Equal( "View Bible - サンプル聖書 (日本語)", viewer.Text );
            }
            finally
            {
                viewer.Close();
            }
        }

        /// <summary>
        /// Clicks the download button of bible index in the Add/Delete dialog, waits for the file,
        /// then does more and closes the dialog.
        /// </summary>
        static void Download( int index, Action<FormDownload> more = null )
        {
            // The first tick clicks the bible's button and keeps the timer running.
            bool clicked = false;
            OnModal<FormDownload>( dialog =>
            {
                if ( !clicked )
                {
                    Assert.True( Get<List<Button>>( dialog, "g_ListBibleButton" )[index].Enabled );
                    Get<List<Button>>( dialog, "g_ListBibleButton" )[index].PerformClick();
                    clicked = true;
                    return false;
                }
                // While g_IndexBible is 0 or more, the dialog is treated as still busy, and the
                // next tick looks again.
                if ( Get<int>( dialog, "g_IndexBible" ) >= 0 )
                {
                    return false;
                }
                // The extra work runs before the close, while the dialog is still open.
                more?.Invoke( dialog );
                Get<Button>( dialog, "g_ButtonClose" ).PerformClick();
                return true;
            } );
        }

        [Fact]
        public void ChosenInterfaceLanguageIsSavedAndShownAtTheNextStart()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // The list offers English and Japanese. Picking Japanese and closing switches the
                // UI culture to ja.
                OnModal<FormLanguage>( language =>
                {
                    ListBox list = Get<ListBox>( language, "listBoxLanguage" );
                    Assert.Equal( new object[] { "English", "日本語" }, list.Items.Cast<object>().ToArray() );
                    list.SelectedIndex = 1;
                    Click( language, "buttonClose" );
                    return true;
                } );
                Key( viewer, Keys.L, Keys.Control );
                Assert.Equal( "ja", System.Threading.Thread.CurrentThread.CurrentUICulture.Name );
                Click( viewer, "buttonExit" );
                // Exit saved the settings, and Reload reads them back from the store: ja for the
                // interface and ja-JP for the culture.
                Settings.Default.Reload();
                Assert.Equal( "ja", Settings.Default.CultureUI.Name );
                Assert.Equal( "ja-JP", Settings.Default.Culture.Name );
                viewer = NewViewer( docs );
                Assert.Equal( "&F)検索", Get<Button>( viewer, "buttonFind" ).Text );
                // The program name in the title turns Japanese, while the bible's own name stays
                // English.
                Assert.Equal( "聖書 閲覧 - Sample Bible (English)", viewer.Text );
            }
            finally
            {
                viewer.Close();
                // The culture is set back to English so that later tests see English texts.
                viewer.SwitchCulture( new System.Globalization.CultureInfo( "en" ), new System.Globalization.CultureInfo( "en-US" ) );
            }
        }

        [Fact]
        public void AfterTheTrialTheNoticeLeadsToRegistrationWhichTheServerRefuses()
        {
            string docs = NewDocuments( En );
            // The trial started 31 days ago and the notice was due yesterday, so the start shows
            // the shareware notice.
            Settings.Default.DateStarted = DateTime.UtcNow.AddDays( -31 );
            Settings.Default.DateNotify = DateTime.UtcNow.AddDays( -1 );
            // The answers are Yes to the notice, Yes to the licence question (which opens the
            // register form), then OK to the refusal message.
            List<string> texts = AnswerMessageBoxes( DialogResult.Yes, DialogResult.Yes, DialogResult.OK );
            OnModal<FormRegister>( register =>
            {
                Get<TextBox>( register, "textBoxEmail" ).Text = "reader@example.org";
                Get<TextBox>( register, "textBoxLicenseKey" ).Text = "0000-1111-2222";
                Click( register, "buttonOK" );
                // A refused registration leaves the register form open.
                Assert.True( register.Visible );
                Click( register, "buttonCancel" );
                return true;
            } );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                System.Resources.ResourceManager strings = viewer.ViewBibleResourceManager;
                // The three texts, in order, are the shareware notice, the licence question and
                // the refusal.
                Assert.Equal( new[] { strings.GetString( "NotifyShareware" ), strings.GetString( "AskLicense" ), strings.GetString( "RegisterFail" ) }, texts );
                // A year before 2009 means that no registration was stored.
                Assert.True( Settings.Default.DateRegistered.Year < 2009 );
                // Cancelling the registration still leaves the viewer running.
                Assert.True( viewer.Visible );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void TrialDates_FirstStartRecordedNoNoticeWithinThirtyDaysNoClosesTheProgram()
        {
            string docs = NewDocuments( En );
            List<string> texts = AnswerMessageBoxes( DialogResult.No, DialogResult.No, DialogResult.No );
            NewViewer( docs ).Close();
            // The first start records the start date as now and the next notice date as 30 days
            // later.
            Assert.InRange( Settings.Default.DateStarted, DateTime.UtcNow.AddMinutes( -5 ), DateTime.UtcNow );
            Assert.InRange( Settings.Default.DateNotify, DateTime.UtcNow.AddDays( 29.9 ), DateTime.UtcNow.AddDays( 30 ) );
            Settings.Default.DateStarted = DateTime.UtcNow.AddDays( -29 );
            Settings.Default.DateNotify = DateTime.UtcNow.AddDays( 1 );
            // Within the trial and before the notice date, no message appears.
            NewViewer( docs ).Close();
            Settings.Default.DateNotify = DateTime.UtcNow.AddDays( -1 );
            Settings.Default.DateRegistered = new DateTime( 2010, 1, 1 );
            // Past the notice date but registered with a 2010 date, no message appears either.
            NewViewer( docs ).Close();
            Assert.Empty( texts );

            // A registration date in 2000 counts as unregistered, so the notice shows, and
            // answering No closes the viewer.
            Settings.Default.DateRegistered = new DateTime( 2000, 1, 1 );
            FormViewBible declined = NewViewer( docs );
            Assert.Equal( new[] { declined.ViewBibleResourceManager.GetString( "NotifyShareware" ) }, texts );
            Assert.True( WaitFor( () => declined.IsDisposed || !declined.Visible ) );
        }

        [Fact]
        public void Registration_RefusedByTheLicenceServerStoresNothing()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                Click( viewer, "buttonSetting" );
                FormSetting setting = Get<FormSetting>( viewer, "g_FormSetting" );
                List<string> texts = AnswerMessageBoxes( DialogResult.OK );
                OnModal<FormRegister>( register =>
                {
                    Assert.Equal( viewer.ViewBibleResourceManager.GetString( "Register" ), register.Text );
                    // OK with both fields empty is refused and shows RegisterFail, and Cancel then
                    // closes the form.
                    Click( register, "buttonOK" );
                    Click( register, "buttonCancel" );
                    return true;
                } );
                Click( setting, "buttonRegister" );
                Assert.Equal( new[] { viewer.ViewBibleResourceManager.GetString( "RegisterFail" ) }, texts );
                Assert.True( Settings.Default.DateRegistered.Year < 2009 );
                // The register button stays visible because nothing was registered.
                Assert.True( Get<Button>( setting, "buttonRegister" ).Visible );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void ChildViewerFollowsTheParentAndCannotOpenAnother()
        {
            string docs = NewDocuments( En, Ja );
            Settings.Default.LineFeed = 2;
            FormViewBible viewer = NewViewer( docs );
            FormViewBible child = null;
            try
            {
                Click( viewer, "buttonSetting" );
                FormSetting setting = Get<FormSetting>( viewer, "g_FormSetting" );
                // A second click must not open a second child.
                Click( setting, "buttonChildViewBible" );
                Click( setting, "buttonChildViewBible" );
                List<FormViewBible> children = Get<List<FormViewBible>>( viewer, "g_ListFormViewBible" );
                Assert.Single( children );
                child = children[0];
                Assert.Equal( "View Bible - Child - Sample Bible (English)", child.Text );
                // Alt+Right on the child switches the child's bible, which shows in its title.
                AltKey( child, Keys.Right );
                Assert.Equal( "View Bible - Child - サンプル聖書 (日本語)", child.Text );

                // Moves go both ways. Down in the parent moves the child to 1:2, and Ctrl+Down in
                // the child takes the parent to Genesis 3:30.
                Key( viewer, Keys.Down );
                Assert.Equal( "&C) 1 : 2", ChapterButton( child ) );
                Key( child, Keys.Down, Keys.Control );
                Assert.Equal( "&C) 3 : 30", ChapterButton( viewer ) );
                Assert.Equal( "&K) Genesis", BookButton( viewer ) );

                Click( child, "buttonSetting" );
                // A child cannot open a child of its own.
                Assert.False( Get<Button>( Get<FormSetting>( child, "g_FormSetting" ), "buttonChildViewBible" ).Enabled );

                // Every viewer's filter sees a key; only the window that has it answers.
                Button book = Get<Button>( viewer, "buttonBook" );
                // Filter passes the key through every registered message filter, so both viewers
                // see Ctrl+F aimed at the parent's button.
                Filter( book, WM_KEYDOWN, Keys.ControlKey );
                Filter( book, WM_KEYDOWN, Keys.F );
                Assert.NotNull( Get<FormFind>( viewer, "g_FormFind" ) );
                Assert.Null( Get<FormFind>( child, "g_FormFind" ) );
                Filter( book, WM_KEYUP, Keys.ControlKey );
                child.Close();
                // A closed viewer must be out of the filter chain, or this Shift press would set
                // its g_ShiftKey.
                Filter( book, WM_KEYDOWN, Keys.ShiftKey );
                Assert.False( Get<bool>( child, "g_ShiftKey" ), "a closed viewer sees no more keys" );
                Filter( book, WM_KEYUP, Keys.ShiftKey );
            }
            finally
            {
                child?.Close();
                viewer.Close();
            }
        }

        [Fact]
        public void SwitchButtonsTakeFindMemoSettingsAndTheViewerInTurn()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                Click( viewer, "buttonFind" );
                Click( viewer, "buttonMemo" );
                Click( viewer, "buttonSetting" );
                FormFind find = Get<FormFind>( viewer, "g_FormFind" );
                List<int> order = new List<int>();
                for ( int i = 0; i < 3; i++ )
                {
                    Click( viewer, "buttonSwitch" );
                    order.Add( Settings.Default.IndexChild );
                }
                // With find, memo and settings open, the viewer's switch button steps IndexChild
                // through 1, then 2, then back to 0.
                Assert.Equal( new[] { 1, 2, 0 }, order );
                // The switch button on each child form moves on to the next form in the same
                // cycle.
                Click( find, "buttonSwitch" );
                Assert.Equal( 1, Settings.Default.IndexChild );
                Click( Get<FormMemo>( viewer, "g_FormMemo" ), "buttonSwitch" );
                Assert.Equal( 2, Settings.Default.IndexChild );
                Click( Get<FormSetting>( viewer, "g_FormSetting" ), "buttonSwitch" );
                Assert.Equal( 0, Settings.Default.IndexChild );

                Click( find, "buttonClose" );
                Assert.Null( Get<FormFind>( viewer, "g_FormFind" ) );
                // With find closed, switching from the viewer skips index 1 and goes to 2.
                Click( viewer, "buttonSwitch" );
                Assert.Equal( 2, Settings.Default.IndexChild );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void F1OpensTheHelpPageOfTheInterfaceLanguage()
        {
            // F1 hands the help page's address to Process.Start, the machine's URL opener. Mono
            // finds none here, so the call reaching it shows as its Win32Exception.
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // PreFilterMessage returns false for a key the viewer does not handle, such as F2.
                Assert.False( Send( viewer, WM_KEYDOWN, Keys.F2 ) );
                Assert.Throws<System.ComponentModel.Win32Exception>( () => Send( viewer, WM_KEYDOWN, Keys.F1 ) );
            }
            finally
            {
                viewer.Close();
            }
        }

        [Fact]
        public void ExitSavesThePlaceAndFontForTheNextStart()
        {
            string docs = NewDocuments( En );
            FormViewBible viewer = NewViewer( docs );
            try
            {
                // Book, chapter and verse are zero-based, so 42, 1, 4 is John 2:5.
                viewer.ShowVerses( 42, 1, 4 );
                // Ctrl with numpad plus enlarges the font, to 11.25 as the check after the restart
                // shows.
                Key( viewer, Keys.Add, Keys.Control );
                viewer.Location = new Point( 30, 40 );
                Click( viewer, "buttonExit" );
                Assert.True( viewer.IsDisposed || !viewer.Visible );
                // Reload drops anything that was not saved, so the next viewer sees only what Exit
                // stored.
                Settings.Default.Reload();
                viewer = NewViewer( docs );
                Assert.Equal( "&K) John", BookButton( viewer ) );
                Assert.Equal( "&C) 2 : 5", ChapterButton( viewer ) );
                Assert.Equal( 11.25f, Get<RichTextBox>( viewer, "richTextBoxBible" ).Font.Size );
                Assert.Equal( new Point( 30, 40 ), viewer.Location );
            }
            finally
            {
                viewer.Close();
            }
        }
    }
}
