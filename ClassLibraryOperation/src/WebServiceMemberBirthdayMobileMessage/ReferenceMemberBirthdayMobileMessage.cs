namespace ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberBirthdayMobileMessageSoap", Namespace="http://tempuri.org/")]
    public class WebServiceMemberBirthdayMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SaveMemberBirthdayMobileMessageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadMemberBirthdayMobileMessageInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceMemberBirthdayMobileMessage() {
            this.Url = ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemeberBirthdayMobileMessage_WebServiceMemberBirthdayMobileMessage;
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
        public event SaveMemberBirthdayMobileMessageInfoCompletedEventHandler SaveMemberBirthdayMobileMessageInfoCompleted;
        
        /// <remarks/>
        public event LoadMemberBirthdayMobileMessageInfoCompletedEventHandler LoadMemberBirthdayMobileMessageInfoCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveMemberBirthdayMobileMessageInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveMemberBirthdayMobileMessageInfo(string UserInfoString, string KTState, int RemindDay, string MessageModel, ref string ErrorMessage) {
            object[] results = this.Invoke("SaveMemberBirthdayMobileMessageInfo", new object[] {
                        UserInfoString,
                        KTState,
                        RemindDay,
                        MessageModel,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMemberBirthdayMobileMessageInfoAsync(string UserInfoString, string KTState, int RemindDay, string MessageModel, string ErrorMessage) {
            this.SaveMemberBirthdayMobileMessageInfoAsync(UserInfoString, KTState, RemindDay, MessageModel, ErrorMessage, null);
        }
        
        /// <remarks/>
        public void SaveMemberBirthdayMobileMessageInfoAsync(string UserInfoString, string KTState, int RemindDay, string MessageModel, string ErrorMessage, object userState) {
            if ((this.SaveMemberBirthdayMobileMessageInfoOperationCompleted == null)) {
                this.SaveMemberBirthdayMobileMessageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMemberBirthdayMobileMessageInfoOperationCompleted);
            }
            this.InvokeAsync("SaveMemberBirthdayMobileMessageInfo", new object[] {
                        UserInfoString,
                        KTState,
                        RemindDay,
                        MessageModel,
                        ErrorMessage}, this.SaveMemberBirthdayMobileMessageInfoOperationCompleted, userState);
        }
        
        private void OnSaveMemberBirthdayMobileMessageInfoOperationCompleted(object arg) {
            if ((this.SaveMemberBirthdayMobileMessageInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMemberBirthdayMobileMessageInfoCompleted(this, new SaveMemberBirthdayMobileMessageInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadMemberBirthdayMobileMessageInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadMemberBirthdayMobileMessageInfo(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("LoadMemberBirthdayMobileMessageInfo", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void LoadMemberBirthdayMobileMessageInfoAsync(string UserInfoString, string ErrorMessage) {
            this.LoadMemberBirthdayMobileMessageInfoAsync(UserInfoString, ErrorMessage, null);
        }
        
        /// <remarks/>
        public void LoadMemberBirthdayMobileMessageInfoAsync(string UserInfoString, string ErrorMessage, object userState) {
            if ((this.LoadMemberBirthdayMobileMessageInfoOperationCompleted == null)) {
                this.LoadMemberBirthdayMobileMessageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadMemberBirthdayMobileMessageInfoOperationCompleted);
            }
            this.InvokeAsync("LoadMemberBirthdayMobileMessageInfo", new object[] {
                        UserInfoString,
                        ErrorMessage}, this.LoadMemberBirthdayMobileMessageInfoOperationCompleted, userState);
        }
        
        private void OnLoadMemberBirthdayMobileMessageInfoOperationCompleted(object arg) {
            if ((this.LoadMemberBirthdayMobileMessageInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadMemberBirthdayMobileMessageInfoCompleted(this, new LoadMemberBirthdayMobileMessageInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SaveMemberBirthdayMobileMessageInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveMemberBirthdayMobileMessageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoadMemberBirthdayMobileMessageInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoadMemberBirthdayMobileMessageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}
