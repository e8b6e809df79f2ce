namespace ClassLibraryOperation.MerchandiseUnit {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceMerchandiseUnitSoap", Namespace="http://tempuri.org/")]
    public class ServiceMerchandiseUnit : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetMerchandiseUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertMerchandiseUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMerchandiseUnitInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMerchandiseUnitOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ServiceMerchandiseUnit() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseUnit_ServiceMerchandiseUnit;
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
        
        public event GetMerchandiseUnitCompletedEventHandler GetMerchandiseUnitCompleted;
        
        public event InsertMerchandiseUnitCompletedEventHandler InsertMerchandiseUnitCompleted;
        
        public event UpdateMerchandiseUnitInfoCompletedEventHandler UpdateMerchandiseUnitInfoCompleted;
        
        public event DeleteMerchandiseUnitCompletedEventHandler DeleteMerchandiseUnitCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseUnit(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseUnit", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetMerchandiseUnitAsync(string UserInfoString, string errorMessage) {
            this.GetMerchandiseUnitAsync(UserInfoString, errorMessage, null);
        }
        
        public void GetMerchandiseUnitAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetMerchandiseUnitOperationCompleted == null)) {
                this.GetMerchandiseUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMerchandiseUnitOperationCompleted);
            }
            this.InvokeAsync("GetMerchandiseUnit", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetMerchandiseUnitOperationCompleted, userState);
        }
        
        private void OnGetMerchandiseUnitOperationCompleted(object arg) {
            if ((this.GetMerchandiseUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMerchandiseUnitCompleted(this, new GetMerchandiseUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseUnit(string UserInfoString, string Unit, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertMerchandiseUnit", new object[] {
                        UserInfoString,
                        Unit,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void InsertMerchandiseUnitAsync(string UserInfoString, string Unit, string Memo, string errorMessage) {
            this.InsertMerchandiseUnitAsync(UserInfoString, Unit, Memo, errorMessage, null);
        }
        
        public void InsertMerchandiseUnitAsync(string UserInfoString, string Unit, string Memo, string errorMessage, object userState) {
            if ((this.InsertMerchandiseUnitOperationCompleted == null)) {
                this.InsertMerchandiseUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertMerchandiseUnitOperationCompleted);
            }
            this.InvokeAsync("InsertMerchandiseUnit", new object[] {
                        UserInfoString,
                        Unit,
                        Memo,
                        errorMessage}, this.InsertMerchandiseUnitOperationCompleted, userState);
        }
        
        private void OnInsertMerchandiseUnitOperationCompleted(object arg) {
            if ((this.InsertMerchandiseUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertMerchandiseUnitCompleted(this, new InsertMerchandiseUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseUnitInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseUnitInfo(string UserInfoString, string OldUnitName, string UnitName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseUnitInfo", new object[] {
                        UserInfoString,
                        OldUnitName,
                        UnitName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UpdateMerchandiseUnitInfoAsync(string UserInfoString, string OldUnitName, string UnitName, string Memo, string errorMessage) {
            this.UpdateMerchandiseUnitInfoAsync(UserInfoString, OldUnitName, UnitName, Memo, errorMessage, null);
        }
        
        public void UpdateMerchandiseUnitInfoAsync(string UserInfoString, string OldUnitName, string UnitName, string Memo, string errorMessage, object userState) {
            if ((this.UpdateMerchandiseUnitInfoOperationCompleted == null)) {
                this.UpdateMerchandiseUnitInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMerchandiseUnitInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateMerchandiseUnitInfo", new object[] {
                        UserInfoString,
                        OldUnitName,
                        UnitName,
                        Memo,
                        errorMessage}, this.UpdateMerchandiseUnitInfoOperationCompleted, userState);
        }
        
        private void OnUpdateMerchandiseUnitInfoOperationCompleted(object arg) {
            if ((this.UpdateMerchandiseUnitInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMerchandiseUnitInfoCompleted(this, new UpdateMerchandiseUnitInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseUnit(string UserInfoString, string ShortName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseUnit", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteMerchandiseUnitAsync(string UserInfoString, string ShortName, string errorMessage) {
            this.DeleteMerchandiseUnitAsync(UserInfoString, ShortName, errorMessage, null);
        }
        
        public void DeleteMerchandiseUnitAsync(string UserInfoString, string ShortName, string errorMessage, object userState) {
            if ((this.DeleteMerchandiseUnitOperationCompleted == null)) {
                this.DeleteMerchandiseUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMerchandiseUnitOperationCompleted);
            }
            this.InvokeAsync("DeleteMerchandiseUnit", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage}, this.DeleteMerchandiseUnitOperationCompleted, userState);
        }
        
        private void OnDeleteMerchandiseUnitOperationCompleted(object arg) {
            if ((this.DeleteMerchandiseUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMerchandiseUnitCompleted(this, new DeleteMerchandiseUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public class GetMerchandiseUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMerchandiseUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
        
        public string errorMessage {
            get {
                RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}
