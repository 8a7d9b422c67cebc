/*
 * Exercises the setup window FormAddDel against a fresh temporary Documents folder. The tests
 * cover the help files and folders it creates at start, its add and delete modes, its Next button,
 * a start that fails, and its choice of language. Bible buttons are reached through the private
 * g_ListBibleButton list. A start of the next program shows up as a marker file, because the
 * harness sets VBSU_VIEWER to a command that creates that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ViewBibleSetUp;
using Xunit;
using static ViewBibleTests.Harness;

namespace ViewBibleTests
{
    public class SetupTests
    {
        static List<Button> BibleButtons( FormAddDel form )
        {
            return Get<List<Button>>( form, "g_ListBibleButton" );
        }

        [Fact]
        public void StartCopiesTheHelpFilesAndABibleButtonInstallsItsBible()
        {
            string docs = NewDocuments();
            string data = BibleData( docs );
            Directory.CreateDirectory( data );
            // A help file that is already present must survive the start unchanged, while the
            // missing English help file is copied in.
            File.WriteAllText( Path.Combine( data, "ViewBibleHelpJa.rtf" ), "kept" );
            FormAddDel form = Shown( new FormAddDel() );
            try
            {
                Assert.True( File.Exists( Path.Combine( data, "ViewBibleHelpEn.rtf" ) ) );
                Assert.Equal( "kept", File.ReadAllText( Path.Combine( data, "ViewBibleHelpJa.rtf" ) ) );
                Assert.True( Directory.Exists( Path.Combine( docs, "BelvoLio", "ViewBible" ) ) );
                List<Button> buttons = BibleButtons( form );
                Assert.Equal( new[] { "&1) Sample Bible (English)", "&2) サンプル聖書 (日本語)" }, buttons.ConvertAll( b => b.Text ) );
                Assert.True( buttons[0].Enabled );
                // A click installs only that bible and then disables its button, while the other
                // button stays enabled.
                buttons[0].PerformClick();
                Assert.True( File.Exists( Path.Combine( data, En ) ) );
                Assert.False( File.Exists( Path.Combine( data, Ja ) ) );
                Assert.False( buttons[0].Enabled );
                Assert.True( buttons[1].Enabled );
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void DeleteModeEnablesOnlyInstalledBiblesAndRemovesTheFile()
        {
            string docs = NewDocuments( En );
            FormAddDel form = Shown( new FormAddDel() );
            try
            {
                List<Button> buttons = BibleButtons( form );
                // With Delete checked, only installed bibles are enabled: the English sample is
                // installed here and the Japanese one is not.
                Get<CheckBox>( form, "checkBoxDelete" ).Checked = true;
                Assert.True( buttons[0].Enabled );
                Assert.False( buttons[1].Enabled );
                buttons[0].PerformClick();
                Assert.False( File.Exists( Path.Combine( BibleData( docs ), En ) ) );
                Assert.False( buttons[0].Enabled );
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void NextClosesOnlyWithABibleInstalledAndThenStartsTheInstaller()
        {
            string docs = NewDocuments();
            string marker = Path.Combine( docs, "vbsu-started" );
            FormAddDel form = Shown( new FormAddDel() );
            Get<Button>( form, "g_ButtonNext" ).PerformClick();
            // With no bible installed, Next leaves the window open.
            Application.DoEvents();
            Assert.True( form.Visible );
            // This installs the Japanese bible so that Next can close the window.
            BibleButtons( form )[1].PerformClick();
            Get<Button>( form, "g_ButtonNext" ).PerformClick();
            Assert.True( WaitFor( () => form.IsDisposed || !form.Visible ) );
            // The marker file shows that the command named by VBSU_VIEWER ran.
            Assert.True( WaitFor( () => File.Exists( marker ) ) );
        }

        [Fact]
        public void AfterAFailureAtStartTheWindowClosesWithoutTheInstaller()
        {
            string docs = NewDocuments();
            string notAFolder = Path.Combine( docs, "file" );
            // Personal now names a file rather than a folder, so the setup cannot build its
            // folders under it and reports a single error.
            File.WriteAllText( notAFolder, "" );
            SetPersonal( notAFolder );
            List<string> texts = AnswerMessageBoxes( DialogResult.OK );
            FormAddDel form = Shown( new FormAddDel() );
            Assert.Single( texts );
            Assert.True( WaitFor( () => form.IsDisposed || !form.Visible ) );
            // This waits one more second, so that a late start would have had time to create the
            // marker.
            WaitFor( () => false, 1000 );
            Assert.False( File.Exists( Path.Combine( docs, "vbsu-started" ) ) );
        }

        [Fact]
        public void JapaneseTextsWhenTheApplicationFileNamesTheJapaneseSite()
        {
            NewDocuments();
            string application = Path.Combine( BinDirectory, "ViewBible.application" );
            FormAddDel english = Shown( new FormAddDel() );
            Assert.Equal( "Add / Delete Bible Data", english.Text );
            english.Dispose();
            // A deployment file in the program folder whose codebase lies under the ja path
            // switches the texts to Japanese. The file is deleted afterwards so that other tests
            // see English.
            File.WriteAllText( application, "<deployment codebase=\"http://belvolio.com/ja/ViewBible/ViewBible.application\" />" );
            try
            {
                FormAddDel japanese = Shown( new FormAddDel() );
                Assert.Equal( "聖書データ 追加 / 削除", japanese.Text );
                Assert.Equal( "&N)次へ", Get<Button>( japanese, "g_ButtonNext" ).Text );
                japanese.Dispose();
            }
            finally
            {
                File.Delete( application );
            }
        }
    }
}
