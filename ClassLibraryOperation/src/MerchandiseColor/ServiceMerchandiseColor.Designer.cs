namespace ClassLibraryOperation.MerchandiseColor {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceMerchandiseColorSoap", Namespace="http://tempuri.org/")]
    public class ServiceMerchandiseColor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetMerchandiseColorOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertMerchandiseColorOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMerchandiseColorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMerchandiseColorOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ServiceMerchandiseColor() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseColor_ServiceMerchandiseColor;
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
        public event GetMerchandiseColorCompletedEventHandler GetMerchandiseColorCompleted;
        
        /// <remarks/>
        public event InsertMerchandiseColorCompletedEventHandler InsertMerchandiseColorCompleted;
        
        /// <remarks/>
        public event UpdateMerchandiseColorInfoCompletedEventHandler UpdateMerchandiseColorInfoCompleted;
        
        /// <remarks/>
        public event DeleteMerchandiseColorCompletedEventHandler DeleteMerchandiseColorCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseColor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseColor(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseColor", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetMerchandiseColorAsync(string UserInfoString, string errorMessage) {
            this.GetMerchandiseColorAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMerchandiseColorAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetMerchandiseColorOperationCompleted == null)) {
                this.GetMerchandiseColorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMerchandiseColorOperationCompleted);
            }
            this.InvokeAsync("GetMerchandiseColor", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetMerchandiseColorOperationCompleted, userState);
        }
        
        private void OnGetMerchandiseColorOperationCompleted(object arg) {
            if ((this.GetMerchandiseColorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMerchandiseColorCompleted(this, new GetMerchandiseColorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseColor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseColor(string UserInfoString, string Color, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertMerchandiseColor", new object[] {
                        UserInfoString,
                        Color,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertMerchandiseColorAsync(string UserInfoString, string Color, string Memo, string errorMessage) {
            this.InsertMerchandiseColorAsync(UserInfoString, Color, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertMerchandiseColorAsync(string UserInfoString, string Color, string Memo, string errorMessage, object userState) {
            if ((this.InsertMerchandiseColorOperationCompleted == null)) {
                this.InsertMerchandiseColorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertMerchandiseColorOperationCompleted);
            }
            this.InvokeAsync("InsertMerchandiseColor", new object[] {
                        UserInfoString,
                        Color,
                        Memo,
                        errorMessage}, this.InsertMerchandiseColorOperationCompleted, userState);
        }
        
        private void OnInsertMerchandiseColorOperationCompleted(object arg) {
            if ((this.InsertMerchandiseColorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertMerchandiseColorCompleted(this, new InsertMerchandiseColorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseColorInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseColorInfo(string UserInfoString, string OldColorName, string ColorName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseColorInfo", new object[] {
                        UserInfoString,
                        OldColorName,
                        ColorName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateMerchandiseColorInfoAsync(string UserInfoString, string OldColorName, string ColorName, string Memo, string errorMessage) {
            this.UpdateMerchandiseColorInfoAsync(UserInfoString, OldColorName, ColorName, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateMerchandiseColorInfoAsync(string UserInfoString, string OldColorName, string ColorName, string Memo, string errorMessage, object userState) {
            if ((this.UpdateMerchandiseColorInfoOperationCompleted == null)) {
                this.UpdateMerchandiseColorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMerchandiseColorInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateMerchandiseColorInfo", new object[] {
                        UserInfoString,
                        OldColorName,
                        ColorName,
                        Memo,
                        errorMessage}, this.UpdateMerchandiseColorInfoOperationCompleted, userState);
        }
        
        private void OnUpdateMerchandiseColorInfoOperationCompleted(object arg) {
            if ((this.UpdateMerchandiseColorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMerchandiseColorInfoCompleted(this, new UpdateMerchandiseColorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseColor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseColor(string UserInfoString, string ShortName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseColor", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteMerchandiseColorAsync(string UserInfoString, string ShortName, string errorMessage) {
            this.DeleteMerchandiseColorAsync(UserInfoString, ShortName, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeleteMerchandiseColorAsync(string UserInfoString, string ShortName, string errorMessage, object userState) {
            if ((this.DeleteMerchandiseColorOperationCompleted == null)) {
                this.DeleteMerchandiseColorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMerchandiseColorOperationCompleted);
            }
            this.InvokeAsync("DeleteMerchandiseColor", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage}, this.DeleteMerchandiseColorOperationCompleted, userState);
        }
        
        private void OnDeleteMerchandiseColorOperationCompleted(object arg) {
            if ((this.DeleteMerchandiseColorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMerchandiseColorCompleted(this, new DeleteMerchandiseColorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public class GetMerchandiseColorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMerchandiseColorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
