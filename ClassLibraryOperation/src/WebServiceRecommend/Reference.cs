namespace ClassLibraryOperation.WebServiceRecommend {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceRecommendSoap", Namespace="http://tempuri.org/")]
    public class WebServiceRecommend : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoadRecommendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecommendCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMYRecommenderInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidRecommendUserCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveMYRecommenderInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WebServiceRecommend() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceRecommend_WebServiceRecommend;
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
        
        public event LoadRecommendInfoCompletedEventHandler LoadRecommendInfoCompleted;
        
        public event GetRecommendCodeCompletedEventHandler GetRecommendCodeCompleted;
        
        public event GetMYRecommenderInfoCompletedEventHandler GetMYRecommenderInfoCompleted;
        
        public event IsValidRecommendUserCodeCompletedEventHandler IsValidRecommendUserCodeCompleted;
        
        public event SaveMYRecommenderInfoCompletedEventHandler SaveMYRecommenderInfoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadRecommendInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadRecommendInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("LoadRecommendInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void LoadRecommendInfoAsync(string UserInfoString, string errorMessage) {
            this.LoadRecommendInfoAsync(UserInfoString, errorMessage, null);
        }
        
        public void LoadRecommendInfoAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.LoadRecommendInfoOperationCompleted == null)) {
                this.LoadRecommendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadRecommendInfoOperationCompleted);
            }
            this.InvokeAsync("LoadRecommendInfo", new object[] {
                        UserInfoString,
                        errorMessage}, this.LoadRecommendInfoOperationCompleted, userState);
        }
        
        private void OnLoadRecommendInfoOperationCompleted(object arg) {
            if ((this.LoadRecommendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadRecommendInfoCompleted(this, new LoadRecommendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRecommendCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetRecommendCode(string UserInfoString, ref string RecommendCode, ref string errorMessage) {
            object[] results = this.Invoke("GetRecommendCode", new object[] {
                        UserInfoString,
                        RecommendCode,
                        errorMessage});
            RecommendCode = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void GetRecommendCodeAsync(string UserInfoString, string RecommendCode, string errorMessage) {
            this.GetRecommendCodeAsync(UserInfoString, RecommendCode, errorMessage, null);
        }
        
        public void GetRecommendCodeAsync(string UserInfoString, string RecommendCode, string errorMessage, object userState) {
            if ((this.GetRecommendCodeOperationCompleted == null)) {
                this.GetRecommendCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecommendCodeOperationCompleted);
            }
            this.InvokeAsync("GetRecommendCode", new object[] {
                        UserInfoString,
                        RecommendCode,
                        errorMessage}, this.GetRecommendCodeOperationCompleted, userState);
        }
        
        private void OnGetRecommendCodeOperationCompleted(object arg) {
            if ((this.GetRecommendCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecommendCodeCompleted(this, new GetRecommendCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMYRecommenderInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMYRecommenderInfo(string UserInfoString, ref string MyRecommenderCode, ref string MyRecommenderID, ref string errorMessage) {
            object[] results = this.Invoke("GetMYRecommenderInfo", new object[] {
                        UserInfoString,
                        MyRecommenderCode,
                        MyRecommenderID,
                        errorMessage});
            MyRecommenderCode = ((string)(results[1]));
            MyRecommenderID = ((string)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void GetMYRecommenderInfoAsync(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, string errorMessage) {
            this.GetMYRecommenderInfoAsync(UserInfoString, MyRecommenderCode, MyRecommenderID, errorMessage, null);
        }
        
        public void GetMYRecommenderInfoAsync(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, string errorMessage, object userState) {
            if ((this.GetMYRecommenderInfoOperationCompleted == null)) {
                this.GetMYRecommenderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMYRecommenderInfoOperationCompleted);
            }
            this.InvokeAsync("GetMYRecommenderInfo", new object[] {
                        UserInfoString,
                        MyRecommenderCode,
                        MyRecommenderID,
                        errorMessage}, this.GetMYRecommenderInfoOperationCompleted, userState);
        }
        
        private void OnGetMYRecommenderInfoOperationCompleted(object arg) {
            if ((this.GetMYRecommenderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMYRecommenderInfoCompleted(this, new GetMYRecommenderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValidRecommendUserCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidRecommendUserCode(string UserInfoString, string RecommendUserCode, ref string RecommendUserID, ref string errorMessage) {
            object[] results = this.Invoke("IsValidRecommendUserCode", new object[] {
                        UserInfoString,
                        RecommendUserCode,
                        RecommendUserID,
                        errorMessage});
            RecommendUserID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void IsValidRecommendUserCodeAsync(string UserInfoString, string RecommendUserCode, string RecommendUserID, string errorMessage) {
            this.IsValidRecommendUserCodeAsync(UserInfoString, RecommendUserCode, RecommendUserID, errorMessage, null);
        }
        
        public void IsValidRecommendUserCodeAsync(string UserInfoString, string RecommendUserCode, string RecommendUserID, string errorMessage, object userState) {
            if ((this.IsValidRecommendUserCodeOperationCompleted == null)) {
                this.IsValidRecommendUserCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsValidRecommendUserCodeOperationCompleted);
            }
            this.InvokeAsync("IsValidRecommendUserCode", new object[] {
                        UserInfoString,
                        RecommendUserCode,
                        RecommendUserID,
                        errorMessage}, this.IsValidRecommendUserCodeOperationCompleted, userState);
        }
        
        private void OnIsValidRecommendUserCodeOperationCompleted(object arg) {
            if ((this.IsValidRecommendUserCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsValidRecommendUserCodeCompleted(this, new IsValidRecommendUserCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveMYRecommenderInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveMYRecommenderInfo(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, ref string errorMessage) {
            object[] results = this.Invoke("SaveMYRecommenderInfo", new object[] {
                        UserInfoString,
                        MyRecommenderCode,
                        MyRecommenderID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SaveMYRecommenderInfoAsync(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, string errorMessage) {
            this.SaveMYRecommenderInfoAsync(UserInfoString, MyRecommenderCode, MyRecommenderID, errorMessage, null);
        }
        
        public void SaveMYRecommenderInfoAsync(string UserInfoString, string MyRecommenderCode, string MyRecommenderID, string errorMessage, object userState) {
            if ((this.SaveMYRecommenderInfoOperationCompleted == null)) {
                this.SaveMYRecommenderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMYRecommenderInfoOperationCompleted);
            }
            this.InvokeAsync("SaveMYRecommenderInfo", new object[] {
                        UserInfoString,
                        MyRecommenderCode,
                        MyRecommenderID,
                        errorMessage}, this.SaveMYRecommenderInfoOperationCompleted, userState);
        }
        
        private void OnSaveMYRecommenderInfoOperationCompleted(object arg) {
            if ((this.SaveMYRecommenderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMYRecommenderInfoCompleted(this, new SaveMYRecommenderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoadRecommendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoadRecommendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
        
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetRecommendCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRecommendCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string RecommendCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMYRecommenderInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMYRecommenderInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string MyRecommenderCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string MyRecommenderID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsValidRecommendUserCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsValidRecommendUserCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string RecommendUserID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SaveMYRecommenderInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveMYRecommenderInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}
