#pragma warning disable 1591

namespace ClassLibraryOperation.Bank {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceBankSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceBank : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetBankListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSystemAutoBankOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBankInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertBankInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBankInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public ServiceBank() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Bank_ServiceBank;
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
        public event GetBankListCompletedEventHandler GetBankListCompleted;
        
        /// <remarks/>
        public event InsertSystemAutoBankCompletedEventHandler InsertSystemAutoBankCompleted;
        
        /// <remarks/>
        public event UpdateBankInfoCompletedEventHandler UpdateBankInfoCompleted;
        
        /// <remarks/>
        public event InsertBankInfoCompletedEventHandler InsertBankInfoCompleted;
        
        /// <remarks/>
        public event DeleteBankInfoCompletedEventHandler DeleteBankInfoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBankList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBankList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetBankList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBankListAsync(string UserInfoString, string errorMessage) {
            this.GetBankListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetBankListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetBankListOperationCompleted == null)) {
                this.GetBankListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBankListOperationCompleted);
            }
            this.InvokeAsync("GetBankList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetBankListOperationCompleted, userState);
        }
        
        private void OnGetBankListOperationCompleted(object arg) {
            if ((this.GetBankListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBankListCompleted(this, new GetBankListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSystemAutoBank", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSystemAutoBank(string UserInfoString, string Name, ref string errorMessage) {
            object[] results = this.Invoke("InsertSystemAutoBank", new object[] {
                        UserInfoString,
                        Name,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertSystemAutoBankAsync(string UserInfoString, string Name, string errorMessage) {
            this.InsertSystemAutoBankAsync(UserInfoString, Name, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertSystemAutoBankAsync(string UserInfoString, string Name, string errorMessage, object userState) {
            if ((this.InsertSystemAutoBankOperationCompleted == null)) {
                this.InsertSystemAutoBankOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSystemAutoBankOperationCompleted);
            }
            this.InvokeAsync("InsertSystemAutoBank", new object[] {
                        UserInfoString,
                        Name,
                        errorMessage}, this.InsertSystemAutoBankOperationCompleted, userState);
        }
        
        private void OnInsertSystemAutoBankOperationCompleted(object arg) {
            if ((this.InsertSystemAutoBankCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSystemAutoBankCompleted(this, new InsertSystemAutoBankCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBankInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBankInfo(string UserInfoString, string BankName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBankInfoAsync(string UserInfoString, string BankName, string Memo, string errorMessage) {
            this.UpdateBankInfoAsync(UserInfoString, BankName, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateBankInfoAsync(string UserInfoString, string BankName, string Memo, string errorMessage, object userState) {
            if ((this.UpdateBankInfoOperationCompleted == null)) {
                this.UpdateBankInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBankInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        Memo,
                        errorMessage}, this.UpdateBankInfoOperationCompleted, userState);
        }
        
        private void OnUpdateBankInfoOperationCompleted(object arg) {
            if ((this.UpdateBankInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBankInfoCompleted(this, new UpdateBankInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBankInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBankInfo(string UserInfoString, string BankName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertBankInfoAsync(string UserInfoString, string BankName, string Memo, string errorMessage) {
            this.InsertBankInfoAsync(UserInfoString, BankName, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertBankInfoAsync(string UserInfoString, string BankName, string Memo, string errorMessage, object userState) {
            if ((this.InsertBankInfoOperationCompleted == null)) {
                this.InsertBankInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertBankInfoOperationCompleted);
            }
            this.InvokeAsync("InsertBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        Memo,
                        errorMessage}, this.InsertBankInfoOperationCompleted, userState);
        }
        
        private void OnInsertBankInfoOperationCompleted(object arg) {
            if ((this.InsertBankInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertBankInfoCompleted(this, new InsertBankInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBankInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBankInfo(string UserInfoString, string BankName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteBankInfoAsync(string UserInfoString, string BankName, string errorMessage) {
            this.DeleteBankInfoAsync(UserInfoString, BankName, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeleteBankInfoAsync(string UserInfoString, string BankName, string errorMessage, object userState) {
            if ((this.DeleteBankInfoOperationCompleted == null)) {
                this.DeleteBankInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteBankInfoOperationCompleted);
            }
            this.InvokeAsync("DeleteBankInfo", new object[] {
                        UserInfoString,
                        BankName,
                        errorMessage}, this.DeleteBankInfoOperationCompleted, userState);
        }
        
        private void OnDeleteBankInfoOperationCompleted(object arg) {
            if ((this.DeleteBankInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteBankInfoCompleted(this, new DeleteBankInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public partial class GetBankListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBankListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}

#pragma warning restore 1591
