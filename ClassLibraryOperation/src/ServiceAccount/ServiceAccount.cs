namespace ClassLibraryOperation.ServiceAccount {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceAccountSoap", Namespace="http://tempuri.org/")]
    public class ServiceAccount : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAccountListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AccountUsingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMoneyAccountBalanceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMoneyBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActiveAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback AccountNameStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAccountInitBalanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummaryCategoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMoneyBLBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMoneyBLBalanceListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        private GetAccountListCompletedEventHandler getAccountListCompletedHandler;
        
        private InsertAccountInfoCompletedEventHandler insertAccountInfoCompletedHandler;
        
        private DeleteAccountInfoCompletedEventHandler deleteAccountInfoCompletedHandler;
        
        private UpdateAccountInfoCompletedEventHandler updateAccountInfoCompletedHandler;
        
        private AccountUsingCompletedEventHandler accountUsingCompletedHandler;
        
        private GetMoneyAccountBalanceListCompletedEventHandler getMoneyAccountBalanceListCompletedHandler;
        
        private GetMoneyBookCompletedEventHandler getMoneyBookCompletedHandler;
        
        private ActiveAccountCompletedEventHandler activeAccountCompletedHandler;
        
        private AccountNameStateCompletedEventHandler accountNameStateCompletedHandler;
        
        private UpdateAccountInitBalanceCompletedEventHandler updateAccountInitBalanceCompletedHandler;
        
        private GetSummaryCategoryListCompletedEventHandler getSummaryCategoryListCompletedHandler;
        
        private GetMoneyBLBookCompletedEventHandler getMoneyBLBookCompletedHandler;
        
        private GetMoneyBLBalanceListCompletedEventHandler getMoneyBLBalanceListCompletedHandler;
        
        /// <remarks/>
        public ServiceAccount() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_ServiceAccount_ServiceAccount;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetAccountListCompletedEventHandler GetAccountListCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAccountListCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getAccountListCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event InsertAccountInfoCompletedEventHandler InsertAccountInfoCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.insertAccountInfoCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.insertAccountInfoCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteAccountInfoCompletedEventHandler DeleteAccountInfoCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.deleteAccountInfoCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.deleteAccountInfoCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event UpdateAccountInfoCompletedEventHandler UpdateAccountInfoCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.updateAccountInfoCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.updateAccountInfoCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event AccountUsingCompletedEventHandler AccountUsingCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.accountUsingCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.accountUsingCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetMoneyAccountBalanceListCompletedEventHandler GetMoneyAccountBalanceListCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getMoneyAccountBalanceListCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getMoneyAccountBalanceListCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetMoneyBookCompletedEventHandler GetMoneyBookCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getMoneyBookCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getMoneyBookCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event ActiveAccountCompletedEventHandler ActiveAccountCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.activeAccountCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.activeAccountCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event AccountNameStateCompletedEventHandler AccountNameStateCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.accountNameStateCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.accountNameStateCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event UpdateAccountInitBalanceCompletedEventHandler UpdateAccountInitBalanceCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.updateAccountInitBalanceCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.updateAccountInitBalanceCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetSummaryCategoryListCompletedEventHandler GetSummaryCategoryListCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getSummaryCategoryListCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getSummaryCategoryListCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetMoneyBLBookCompletedEventHandler GetMoneyBLBookCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getMoneyBLBookCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getMoneyBLBookCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetMoneyBLBalanceListCompletedEventHandler GetMoneyBLBalanceListCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getMoneyBLBalanceListCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getMoneyBLBalanceListCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetAccountList(string UserInfoString, string State, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountListAsync(string UserInfoString, string State, string errorMessage) {
            this.GetAccountListAsync(UserInfoString, State, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetAccountListAsync(string UserInfoString, string State, string errorMessage, object userState) {
            if ((this.GetAccountListOperationCompleted == null)) {
                this.GetAccountListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountListOperationCompleted);
            }
            this.InvokeAsync("GetAccountList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage}, this.GetAccountListOperationCompleted, userState);
        }
        
        private void OnGetAccountListOperationCompleted(object arg) {
            if ((this.getAccountListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountListCompletedHandler(this, new GetAccountListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertAccountInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAccountInfo(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string OpenBank, string Account, string LinkMan, string PhoneNo, string Memo, decimal CurrentBalance, ref string errorMessage) {
            object[] results = this.Invoke("InsertAccountInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        FullName,
                        OpenDate,
                        OpenBalance,
                        OpenBank,
                        Account,
                        LinkMan,
                        PhoneNo,
                        Memo,
                        CurrentBalance,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertAccountInfoAsync(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string OpenBank, string Account, string LinkMan, string PhoneNo, string Memo, decimal CurrentBalance, string errorMessage) {
            this.InsertAccountInfoAsync(UserInfoString, ShortName, FullName, OpenDate, OpenBalance, OpenBank, Account, LinkMan, PhoneNo, Memo, CurrentBalance, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertAccountInfoAsync(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string OpenBank, string Account, string LinkMan, string PhoneNo, string Memo, decimal CurrentBalance, string errorMessage, object userState) {
            if ((this.InsertAccountInfoOperationCompleted == null)) {
                this.InsertAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAccountInfoOperationCompleted);
            }
            this.InvokeAsync("InsertAccountInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        FullName,
                        OpenDate,
                        OpenBalance,
                        OpenBank,
                        Account,
                        LinkMan,
                        PhoneNo,
                        Memo,
                        CurrentBalance,
                        errorMessage}, this.InsertAccountInfoOperationCompleted, userState);
        }
        
        private void OnInsertAccountInfoOperationCompleted(object arg) {
            if ((this.insertAccountInfoCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertAccountInfoCompletedHandler(this, new InsertAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAccountInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAccountInfo(string UserInfoString, string AccountName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteAccountInfo", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteAccountInfoAsync(string UserInfoString, string AccountName, string errorMessage) {
            this.DeleteAccountInfoAsync(UserInfoString, AccountName, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeleteAccountInfoAsync(string UserInfoString, string AccountName, string errorMessage, object userState) {
            if ((this.DeleteAccountInfoOperationCompleted == null)) {
                this.DeleteAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAccountInfoOperationCompleted);
            }
            this.InvokeAsync("DeleteAccountInfo", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage}, this.DeleteAccountInfoOperationCompleted, userState);
        }
        
        private void OnDeleteAccountInfoOperationCompleted(object arg) {
            if ((this.deleteAccountInfoCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteAccountInfoCompletedHandler(this, new DeleteAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAccountInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAccountInfo(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string Bank, string AccountID, string LinkMan, string PhoneNo, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateAccountInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        FullName,
                        OpenDate,
                        OpenBalance,
                        Bank,
                        AccountID,
                        LinkMan,
                        PhoneNo,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAccountInfoAsync(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string Bank, string AccountID, string LinkMan, string PhoneNo, string Memo, string errorMessage) {
            this.UpdateAccountInfoAsync(UserInfoString, ShortName, FullName, OpenDate, OpenBalance, Bank, AccountID, LinkMan, PhoneNo, Memo, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateAccountInfoAsync(string UserInfoString, string ShortName, string FullName, System.DateTime OpenDate, decimal OpenBalance, string Bank, string AccountID, string LinkMan, string PhoneNo, string Memo, string errorMessage, object userState) {
            if ((this.UpdateAccountInfoOperationCompleted == null)) {
                this.UpdateAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAccountInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateAccountInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        FullName,
                        OpenDate,
                        OpenBalance,
                        Bank,
                        AccountID,
                        LinkMan,
                        PhoneNo,
                        Memo,
                        errorMessage}, this.UpdateAccountInfoOperationCompleted, userState);
        }
        
        private void OnUpdateAccountInfoOperationCompleted(object arg) {
            if ((this.updateAccountInfoCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateAccountInfoCompletedHandler(this, new UpdateAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AccountUsing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AccountUsing(string UserInfoString, string AccountName, ref string errorMessage) {
            object[] results = this.Invoke("AccountUsing", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AccountUsingAsync(string UserInfoString, string AccountName, string errorMessage) {
            this.AccountUsingAsync(UserInfoString, AccountName, errorMessage, null);
        }
        
        /// <remarks/>
        public void AccountUsingAsync(string UserInfoString, string AccountName, string errorMessage, object userState) {
            if ((this.AccountUsingOperationCompleted == null)) {
                this.AccountUsingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountUsingOperationCompleted);
            }
            this.InvokeAsync("AccountUsing", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage}, this.AccountUsingOperationCompleted, userState);
        }
        
        private void OnAccountUsingOperationCompleted(object arg) {
            if ((this.accountUsingCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.accountUsingCompletedHandler(this, new AccountUsingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyAccountBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetMoneyAccountBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyAccountBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMoneyAccountBalanceListAsync(string UserInfoString, string errorMessage) {
            this.GetMoneyAccountBalanceListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMoneyAccountBalanceListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetMoneyAccountBalanceListOperationCompleted == null)) {
                this.GetMoneyAccountBalanceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoneyAccountBalanceListOperationCompleted);
            }
            this.InvokeAsync("GetMoneyAccountBalanceList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetMoneyAccountBalanceListOperationCompleted, userState);
        }
        
        private void OnGetMoneyAccountBalanceListOperationCompleted(object arg) {
            if ((this.getMoneyAccountBalanceListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMoneyAccountBalanceListCompletedHandler(this, new GetMoneyAccountBalanceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetMoneyBook(string UserInfoString, string moneyAccountName, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyBook", new object[] {
                        UserInfoString,
                        moneyAccountName,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMoneyBookAsync(string UserInfoString, string moneyAccountName, System.DateTime BeginDate, System.DateTime EndDate, string errorMessage) {
            this.GetMoneyBookAsync(UserInfoString, moneyAccountName, BeginDate, EndDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMoneyBookAsync(string UserInfoString, string moneyAccountName, System.DateTime BeginDate, System.DateTime EndDate, string errorMessage, object userState) {
            if ((this.GetMoneyBookOperationCompleted == null)) {
                this.GetMoneyBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoneyBookOperationCompleted);
            }
            this.InvokeAsync("GetMoneyBook", new object[] {
                        UserInfoString,
                        moneyAccountName,
                        BeginDate,
                        EndDate,
                        errorMessage}, this.GetMoneyBookOperationCompleted, userState);
        }
        
        private void OnGetMoneyBookOperationCompleted(object arg) {
            if ((this.getMoneyBookCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMoneyBookCompletedHandler(this, new GetMoneyBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveAccount(string UserInfoString, string AccountName, ref string errorMessage) {
            object[] results = this.Invoke("ActiveAccount", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ActiveAccountAsync(string UserInfoString, string AccountName, string errorMessage) {
            this.ActiveAccountAsync(UserInfoString, AccountName, errorMessage, null);
        }
        
        /// <remarks/>
        public void ActiveAccountAsync(string UserInfoString, string AccountName, string errorMessage, object userState) {
            if ((this.ActiveAccountOperationCompleted == null)) {
                this.ActiveAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActiveAccountOperationCompleted);
            }
            this.InvokeAsync("ActiveAccount", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage}, this.ActiveAccountOperationCompleted, userState);
        }
        
        private void OnActiveAccountOperationCompleted(object arg) {
            if ((this.activeAccountCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activeAccountCompletedHandler(this, new ActiveAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AccountNameState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AccountNameState(string UserInfoString, string AccountName, ref string errorMessage) {
            object[] results = this.Invoke("AccountNameState", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AccountNameStateAsync(string UserInfoString, string AccountName, string errorMessage) {
            this.AccountNameStateAsync(UserInfoString, AccountName, errorMessage, null);
        }
        
        /// <remarks/>
        public void AccountNameStateAsync(string UserInfoString, string AccountName, string errorMessage, object userState) {
            if ((this.AccountNameStateOperationCompleted == null)) {
                this.AccountNameStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountNameStateOperationCompleted);
            }
            this.InvokeAsync("AccountNameState", new object[] {
                        UserInfoString,
                        AccountName,
                        errorMessage}, this.AccountNameStateOperationCompleted, userState);
        }
        
        private void OnAccountNameStateOperationCompleted(object arg) {
            if ((this.accountNameStateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.accountNameStateCompletedHandler(this, new AccountNameStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAccountInitBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAccountInitBalance(string UserInfoString, string Account, decimal InitMoney, ref string errorMessage) {
            object[] results = this.Invoke("UpdateAccountInitBalance", new object[] {
                        UserInfoString,
                        Account,
                        InitMoney,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAccountInitBalanceAsync(string UserInfoString, string Account, decimal InitMoney, string errorMessage) {
            this.UpdateAccountInitBalanceAsync(UserInfoString, Account, InitMoney, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateAccountInitBalanceAsync(string UserInfoString, string Account, decimal InitMoney, string errorMessage, object userState) {
            if ((this.UpdateAccountInitBalanceOperationCompleted == null)) {
                this.UpdateAccountInitBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAccountInitBalanceOperationCompleted);
            }
            this.InvokeAsync("UpdateAccountInitBalance", new object[] {
                        UserInfoString,
                        Account,
                        InitMoney,
                        errorMessage}, this.UpdateAccountInitBalanceOperationCompleted, userState);
        }
        
        private void OnUpdateAccountInitBalanceOperationCompleted(object arg) {
            if ((this.updateAccountInitBalanceCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateAccountInitBalanceCompletedHandler(this, new UpdateAccountInitBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSummaryCategoryList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetSummaryCategoryList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetSummaryCategoryList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSummaryCategoryListAsync(string UserInfoString, string errorMessage) {
            this.GetSummaryCategoryListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetSummaryCategoryListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetSummaryCategoryListOperationCompleted == null)) {
                this.GetSummaryCategoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSummaryCategoryListOperationCompleted);
            }
            this.InvokeAsync("GetSummaryCategoryList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetSummaryCategoryListOperationCompleted, userState);
        }
        
        private void OnGetSummaryCategoryListOperationCompleted(object arg) {
            if ((this.getSummaryCategoryListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSummaryCategoryListCompletedHandler(this, new GetSummaryCategoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyBLBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetMoneyBLBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyBLBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMoneyBLBookAsync(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string errorMessage) {
            this.GetMoneyBLBookAsync(UserInfoString, BeginDate, EndDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMoneyBLBookAsync(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string errorMessage, object userState) {
            if ((this.GetMoneyBLBookOperationCompleted == null)) {
                this.GetMoneyBLBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoneyBLBookOperationCompleted);
            }
            this.InvokeAsync("GetMoneyBLBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage}, this.GetMoneyBLBookOperationCompleted, userState);
        }
        
        private void OnGetMoneyBLBookOperationCompleted(object arg) {
            if ((this.getMoneyBLBookCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMoneyBLBookCompletedHandler(this, new GetMoneyBLBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyBLBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetMoneyBLBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyBLBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMoneyBLBalanceListAsync(string UserInfoString, string errorMessage) {
            this.GetMoneyBLBalanceListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetMoneyBLBalanceListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetMoneyBLBalanceListOperationCompleted == null)) {
                this.GetMoneyBLBalanceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoneyBLBalanceListOperationCompleted);
            }
            this.InvokeAsync("GetMoneyBLBalanceList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetMoneyBLBalanceListOperationCompleted, userState);
        }
        
        private void OnGetMoneyBLBalanceListOperationCompleted(object arg) {
            if ((this.getMoneyBLBalanceListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMoneyBLBalanceListCompletedHandler(this, new GetMoneyBLBalanceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
