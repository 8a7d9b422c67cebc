namespace BelvoLio.ViewBible.BelvoLioComRegisterViewBible {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceRegisterViewBibleSoap", Namespace="http://belvolio.com/")]
    public class WebServiceRegisterViewBible : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RegisterViewBibleOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceRegisterViewBible() {
            this.Url = global::BelvoLio.ViewBible.Properties.Settings.Default.ViewBible_BelvoLioComRegisterViewBible_WebServiceRegisterViewBible;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event RegisterViewBibleCompletedEventHandler RegisterViewBibleCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belvolio.com/RegisterViewBible", RequestNamespace="http://belvolio.com/", ResponseNamespace="http://belvolio.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegisterViewBible(string emailUser, string keyUser, string dateTimeUser) {
            object[] results = this.Invoke("RegisterViewBible", new object[] {
                        emailUser,
                        keyUser,
                        dateTimeUser});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterViewBibleAsync(string emailUser, string keyUser, string dateTimeUser) {
            this.RegisterViewBibleAsync(emailUser, keyUser, dateTimeUser, null);
        }
        
        /// <remarks/>
        public void RegisterViewBibleAsync(string emailUser, string keyUser, string dateTimeUser, object userState) {
            if ((this.RegisterViewBibleOperationCompleted == null)) {
                this.RegisterViewBibleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterViewBibleOperationCompleted);
            }
            this.InvokeAsync("RegisterViewBible", new object[] {
                        emailUser,
                        keyUser,
                        dateTimeUser}, this.RegisterViewBibleOperationCompleted, userState);
        }
        
        private void OnRegisterViewBibleOperationCompleted(object arg) {
            if ((this.RegisterViewBibleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterViewBibleCompleted(this, new RegisterViewBibleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void RegisterViewBibleCompletedEventHandler(object sender, RegisterViewBibleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterViewBibleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterViewBibleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
