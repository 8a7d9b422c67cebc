using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelvoLio.ViewBible;
using Microsoft.Win32;
using Settings = BelvoLio.ViewBible.Properties.Settings;

namespace ViewBibleTests
{
    /// <summary>
    /// Gives each test a Documents folder of its own (the registry's "Personal" value, as both
    /// programs read it), fresh settings, and ways to reach private controls and to answer the
    /// modal dialogs that the programs open.
    /// </summary>
    internal static class Harness
    {
        public const string En = "SampleBibleEn.xblq";
        public const string Ja = "SampleBibleJa.xblq";
        public const int WM_KEYDOWN = 0x100;
        public const int WM_KEYUP = 0x101;
        public static readonly string BinDirectory = Path.GetDirectoryName( typeof( Harness ).Assembly.Location );
        public static readonly string SampleDirectory = Path.Combine( BinDirectory, "BibleData" );

        /// <summary>
        /// A new, empty Documents folder with the given sample bibles installed.
        /// </summary>
        public static string NewDocuments( params string[] bibles )
        {
            foreach ( System.Windows.Forms.Timer timer in Timers )
            {
                timer.Dispose();
            }
            Timers.Clear();
            string docs = Path.Combine( Path.GetTempPath(), "ViewBibleTests", Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( docs );
            foreach ( string bible in bibles )
            {
                Directory.CreateDirectory( BibleData( docs ) );
                File.Copy( Path.Combine( SampleDirectory, bible ), Path.Combine( BibleData( docs ), bible ) );
            }
            SetPersonal( docs );
            foreach ( System.Configuration.SettingsProperty property in Settings.Default.Properties )
            {
                if ( !property.IsReadOnly )
                {
                    Settings.Default[property.Name] = System.ComponentModel.TypeDescriptor.GetConverter( property.PropertyType ).ConvertFromInvariantString( (string)property.DefaultValue );
                }
            }
            Environment.SetEnvironmentVariable( "VBSU_VIEWER", "touch " + Path.Combine( docs, "vbsu-started" ) );
            return docs;
        }

        public static void SetPersonal( string path )
        {
            using ( RegistryKey key = Registry.CurrentUser.CreateSubKey( @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders" ) )
            {
                key.SetValue( "Personal", path );
            }
        }

        public static string BibleData( string docs )
        {
            return Path.Combine( docs, "BelvoLio", "BibleData" );
        }

        /// <summary>
        /// A viewer on the bibles installed in docs, with the help file in place so that the start
        /// asks nothing of the server, shown.
        /// </summary>
        public static FormViewBible NewViewer( string docs )
        {
            string help = Path.Combine( BibleData( docs ), "ViewBibleHelpEn.rtf" );
            if ( Directory.Exists( BibleData( docs ) ) && !File.Exists( help ) )
            {
                File.Copy( Path.Combine( SampleDirectory, "ViewBibleHelpEn.rtf" ), help );
            }
            return Shown( new FormViewBible() );
        }

        public static T Shown<T>( T form ) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>( object target, string name )
        {
            FieldInfo field = target.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public );
            return (T)field.GetValue( target );
        }

        public static object Call( object target, string name, params object[] args )
        {
            MethodInfo method = target.GetType().GetMethods( BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public )
                .First( m => m.Name == name && m.GetParameters().Length == args.Length );
            return method.Invoke( target, args );
        }

        /// <summary>
        /// The verses as the user sees them, and what the chapter button says.
        /// </summary>
        public static string Text( FormViewBible viewer )
        {
            return Get<RichTextBox>( viewer, "richTextBoxBible" ).Text;
        }

        public static string ChapterButton( FormViewBible viewer )
        {
            return Get<Button>( viewer, "buttonChapter" ).Text;
        }

        public static string BookButton( FormViewBible viewer )
        {
            return Get<Button>( viewer, "buttonBook" ).Text;
        }

        public static void Click( object form, string button )
        {
            Get<Button>( form, button ).PerformClick();
        }

        /// <summary>
        /// A key as FormViewBible's message filter sees it, with Shift or Ctrl held when asked.
        /// </summary>
        public static void Key( FormViewBible viewer, Keys key, Keys modifier = Keys.None )
        {
            Get<Button>( viewer, "buttonBook" ).Focus();
            Keys hold = modifier == Keys.Shift ? Keys.ShiftKey : modifier == Keys.Control ? Keys.ControlKey : Keys.None;
            if ( hold != Keys.None )
            {
                Send( viewer, WM_KEYDOWN, hold );
            }
            Send( viewer, WM_KEYDOWN, key );
            Send( viewer, WM_KEYUP, key );
            if ( hold != Keys.None )
            {
                Send( viewer, WM_KEYUP, hold );
            }
        }

        public static bool Send( FormViewBible viewer, int msg, Keys key )
        {
            Message message = Message.Create( viewer.Handle, msg, (IntPtr)(int)key, IntPtr.Zero );
            return viewer.PreFilterMessage( ref message );
        }

        /// <summary>
        /// A key message sent to target through every message filter of the application.
        /// </summary>
        public static bool Filter( Control target, int msg, Keys key )
        {
            Message message = Message.Create( target.Handle, msg, (IntPtr)(int)key, IntPtr.Zero );
            return Application.FilterMessage( ref message );
        }

        /// <summary>
        /// Alt with a key, as the form's ProcessDialogKey gets it.
        /// </summary>
        public static void AltKey( FormViewBible viewer, Keys key )
        {
            Call( viewer, "ProcessDialogKey", Keys.Alt | key );
        }

        /// <summary>
        /// Runs step on the UI thread each tenth of a second, once a visible form that match
        /// accepts is open, until step returns true. It runs inside the modal loop of that form.
        /// </summary>
        public static void OnModal( Func<Form, bool> match, Func<Form, bool> step )
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            Timers.Add( timer );
            timer.Interval = 100;
            timer.Tick += ( s, e ) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault( f => f.Visible && match( f ) );
                if ( form == null )
                {
                    return;
                }
                timer.Stop();
                if ( step( form ) )
                {
                    timer.Dispose();
                    return;
                }
                timer.Start();
            };
            timer.Start();
        }

        static readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();

        public static void OnModal<T>( Func<T, bool> step ) where T : Form
        {
            OnModal( f => f is T, f => step( (T)f ) );
        }

        /// <summary>
        /// Answers the message boxes that open from now on, one answer each in turn, and keeps
        /// their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes( params DialogResult[] answers )
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            OnModal( f => f.GetType().Name == "MessageBoxForm" && !seen.Contains( f ), f =>
            {
                seen.Add( f );
                texts.Add( MessageText( f ) );
                f.DialogResult = answers[Math.Min( texts.Count, answers.Length ) - 1];
                return texts.Count >= answers.Length;
            } );
            return texts;
        }

        public static string MessageText( Form messageBox )
        {
            return messageBox.GetType().GetFields( BindingFlags.Instance | BindingFlags.NonPublic )
                .Where( field => field.FieldType == typeof( string ) )
                .Select( field => (string)field.GetValue( messageBox ) )
                .Where( text => text != null && text != messageBox.Text )
                .DefaultIfEmpty( string.Empty ).First();
        }

        /// <summary>
        /// Lets the UI thread run until done is true or the time is up.
        /// </summary>
        public static bool WaitFor( Func<bool> done, int milliseconds = 10000 )
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds( milliseconds );
            while ( !done() && DateTime.UtcNow < end )
            {
                Application.DoEvents();
                Thread.Sleep( 20 );
            }
            return done();
        }
    }
}
