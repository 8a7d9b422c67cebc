#pragma warning disable 1591

namespace BelvoLio.ViewBible {
    
    
    /// <summary>
    ///   指定する型が厳密に型指定された、ローカライズされた文字列などのリソースを検索するリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResViewBible {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResViewBible() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelvoLio.ViewBible.ResViewBible", typeof(ResViewBible).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.AskLicense に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AskLicense {
            get {
                return ResourceManager.GetString("AskLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.AskPurchase に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AskPurchase {
            get {
                return ResourceManager.GetString("AskPurchase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Bibles に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Bibles {
            get {
                return ResourceManager.GetString("Bibles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.BibleUrl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BibleUrl {
            get {
                return ResourceManager.GetString("BibleUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Book に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Book {
            get {
                return ResourceManager.GetString("Book", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonAddDelBible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonAddDelBible {
            get {
                return ResourceManager.GetString("ButtonAddDelBible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonCancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonChapter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonChapter {
            get {
                return ResourceManager.GetString("ButtonChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonChildViewBible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonChildViewBible {
            get {
                return ResourceManager.GetString("ButtonChildViewBible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonClose に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonClose {
            get {
                return ResourceManager.GetString("ButtonClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonColor {
            get {
                return ResourceManager.GetString("ButtonColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonDate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonDate {
            get {
                return ResourceManager.GetString("ButtonDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonExit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonExit {
            get {
                return ResourceManager.GetString("ButtonExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonFind に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonFind {
            get {
                return ResourceManager.GetString("ButtonFind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonFont に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonFont {
            get {
                return ResourceManager.GetString("ButtonFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonLarger に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonLarger {
            get {
                return ResourceManager.GetString("ButtonLarger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonLineFeed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonLineFeed {
            get {
                return ResourceManager.GetString("ButtonLineFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonMemo に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonMemo {
            get {
                return ResourceManager.GetString("ButtonMemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonOK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonOK {
            get {
                return ResourceManager.GetString("ButtonOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonPurchase に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonPurchase {
            get {
                return ResourceManager.GetString("ButtonPurchase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonRegister に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonRegister {
            get {
                return ResourceManager.GetString("ButtonRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonSetting {
            get {
                return ResourceManager.GetString("ButtonSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonSmaller に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonSmaller {
            get {
                return ResourceManager.GetString("ButtonSmaller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonSwitch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonSwitch {
            get {
                return ResourceManager.GetString("ButtonSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonTime {
            get {
                return ResourceManager.GetString("ButtonTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonUiLanguage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonUiLanguage {
            get {
                return ResourceManager.GetString("ButtonUiLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonVertical に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonVertical {
            get {
                return ResourceManager.GetString("ButtonVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ButtonWeekday に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonWeekday {
            get {
                return ResourceManager.GetString("ButtonWeekday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ChangeChapter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ChangeChapter {
            get {
                return ResourceManager.GetString("ChangeChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Chapter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Chapter {
            get {
                return ResourceManager.GetString("Chapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Child に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Child {
            get {
                return ResourceManager.GetString("Child", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.CultureDirectory に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CultureDirectory {
            get {
                return ResourceManager.GetString("CultureDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Delete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.DlgFonts に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgFonts {
            get {
                return ResourceManager.GetString("DlgFonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.DownloadBibleData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DownloadBibleData {
            get {
                return ResourceManager.GetString("DownloadBibleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.DownloadProblem に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DownloadProblem {
            get {
                return ResourceManager.GetString("DownloadProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ErrorNoBibleData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorNoBibleData {
            get {
                return ResourceManager.GetString("ErrorNoBibleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Find に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Find {
            get {
                return ResourceManager.GetString("Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Fonts に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Fonts {
            get {
                return ResourceManager.GetString("Fonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.HelpFileName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HelpFileName {
            get {
                return ResourceManager.GetString("HelpFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.LabelAddDelBible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelAddDelBible {
            get {
                return ResourceManager.GetString("LabelAddDelBible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.LabelChapter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelChapter {
            get {
                return ResourceManager.GetString("LabelChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.LabelEmail に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelEmail {
            get {
                return ResourceManager.GetString("LabelEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.LabelLanguage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelLanguage {
            get {
                return ResourceManager.GetString("LabelLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.LabelLicenseKey に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelLicenseKey {
            get {
                return ResourceManager.GetString("LabelLicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Memo に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Memo {
            get {
                return ResourceManager.GetString("Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.MemoFileName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MemoFileName {
            get {
                return ResourceManager.GetString("MemoFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.NotifyShareware に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotifyShareware {
            get {
                return ResourceManager.GetString("NotifyShareware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Number に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Register に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Register {
            get {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.RegisterFail に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegisterFail {
            get {
                return ResourceManager.GetString("RegisterFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.SelectBible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectBible {
            get {
                return ResourceManager.GetString("SelectBible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.SelectBook に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectBook {
            get {
                return ResourceManager.GetString("SelectBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Setting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.SwitchUI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SwitchUI {
            get {
                return ResourceManager.GetString("SwitchUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Text に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.TitleDownloadDeleteBibleData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleDownloadDeleteBibleData {
            get {
                return ResourceManager.GetString("TitleDownloadDeleteBibleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Verse に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Verse {
            get {
                return ResourceManager.GetString("Verse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.ViewBible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ViewBible {
            get {
                return ResourceManager.GetString("ViewBible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.Web に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BelvoLio.ViewBible.ResViewBible.WebServiceFailure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WebServiceFailure {
            get {
                return ResourceManager.GetString("WebServiceFailure", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
