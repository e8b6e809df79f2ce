#pragma warning disable 1591

namespace ClassLibraryOperation.MerchandiseModel {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceMerchandiseModelSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceMerchandiseModel : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetMerchandiseModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertMerchandiseModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMerchandiseModelInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMerchandiseModelOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ServiceMerchandiseModel() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseModel_ServiceMerchandiseModel;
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
        public event GetMerchandiseModelCompletedEventHandler GetMerchandiseModelCompleted;
        
        /// <remarks/>
        public event InsertMerchandiseModelCompletedEventHandler InsertMerchandiseModelCompleted;
        
        /// <remarks/>
        public event UpdateMerchandiseModelInfoCompletedEventHandler UpdateMerchandiseModelInfoCompleted;
        
        /// <remarks/>
        public event DeleteMerchandiseModelCompletedEventHandler DeleteMerchandiseModelCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseModel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseModel(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseModel", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMerchandiseModelAsync(string UserInfoString, string errorMessage) {
            this.GetMerchandiseModelAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMerchandiseModelAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetMerchandiseModelOperationCompleted == null)) {
                this.GetMerchandiseModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMerchandiseModelOperationCompleted);
            }
            this.InvokeAsync("GetMerchandiseModel", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetMerchandiseModelOperationCompleted, userState);
        }
        
        private void OnGetMerchandiseModelOperationCompleted(object arg) {
            if ((this.GetMerchandiseModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMerchandiseModelCompleted(this, new GetMerchandiseModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseModel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseModel(string UserInfoString, string Model, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertMerchandiseModel", new object[] {
                        UserInfoString,
                        Model,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertMerchandiseModelAsync(string UserInfoString, string Model, string Memo, string errorMessage) {
            this.InsertMerchandiseModelAsync(UserInfoString, Model, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertMerchandiseModelAsync(string UserInfoString, string Model, string Memo, string errorMessage, object userState) {
            if ((this.InsertMerchandiseModelOperationCompleted == null)) {
                this.InsertMerchandiseModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertMerchandiseModelOperationCompleted);
            }
            this.InvokeAsync("InsertMerchandiseModel", new object[] {
                        UserInfoString,
                        Model,
                        Memo,
                        errorMessage}, this.InsertMerchandiseModelOperationCompleted, userState);
        }
        
        private void OnInsertMerchandiseModelOperationCompleted(object arg) {
            if ((this.InsertMerchandiseModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertMerchandiseModelCompleted(this, new InsertMerchandiseModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseModelInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseModelInfo(string UserInfoString, string OldModelName, string ModelName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseModelInfo", new object[] {
                        UserInfoString,
                        OldModelName,
                        ModelName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateMerchandiseModelInfoAsync(string UserInfoString, string OldModelName, string ModelName, string Memo, string errorMessage) {
            this.UpdateMerchandiseModelInfoAsync(UserInfoString, OldModelName, ModelName, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateMerchandiseModelInfoAsync(string UserInfoString, string OldModelName, string ModelName, string Memo, string errorMessage, object userState) {
            if ((this.UpdateMerchandiseModelInfoOperationCompleted == null)) {
                this.UpdateMerchandiseModelInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMerchandiseModelInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateMerchandiseModelInfo", new object[] {
                        UserInfoString,
                        OldModelName,
                        ModelName,
                        Memo,
                        errorMessage}, this.UpdateMerchandiseModelInfoOperationCompleted, userState);
        }
        
        private void OnUpdateMerchandiseModelInfoOperationCompleted(object arg) {
            if ((this.UpdateMerchandiseModelInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMerchandiseModelInfoCompleted(this, new UpdateMerchandiseModelInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseModel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseModel(string UserInfoString, string ShortName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseModel", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteMerchandiseModelAsync(string UserInfoString, string ShortName, string errorMessage) {
            this.DeleteMerchandiseModelAsync(UserInfoString, ShortName, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeleteMerchandiseModelAsync(string UserInfoString, string ShortName, string errorMessage, object userState) {
            if ((this.DeleteMerchandiseModelOperationCompleted == null)) {
                this.DeleteMerchandiseModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMerchandiseModelOperationCompleted);
            }
            this.InvokeAsync("DeleteMerchandiseModel", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage}, this.DeleteMerchandiseModelOperationCompleted, userState);
        }
        
        private void OnDeleteMerchandiseModelOperationCompleted(object arg) {
            if ((this.DeleteMerchandiseModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMerchandiseModelCompleted(this, new DeleteMerchandiseModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public partial class GetMerchandiseModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetMerchandiseModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InsertMerchandiseModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertMerchandiseModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public string errorMessage {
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
    public partial class UpdateMerchandiseModelInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal UpdateMerchandiseModelInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public string errorMessage {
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
    public partial class DeleteMerchandiseModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal DeleteMerchandiseModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public string errorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}

#pragma warning restore 1591
