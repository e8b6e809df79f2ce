#pragma warning disable 1591

namespace ClassLibraryOperation.WebServicePOS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServicePOSSoap", Namespace="http://tempuri.org/")]
    public class WebServicePOS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetPOSListOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSIDExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DataExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDailyCollectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDailyCollectDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivePOSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnaccountingDailyCollectIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSSellAllDataListOperationCompleted;
        
        private System.Threading.SendOrPostCallback BindingPOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSComputerSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSPrinterListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSBillListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSBillDetailInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertOpenMoneyBoxCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSSellAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSSellClearAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWarehouseNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePOSSellBillOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETscjkhxjyeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETscjkhxjyeByHandOverIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETxsje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastHandOverCashDatetimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETthje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThykczxf_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETwsshk_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETsysk_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThyczje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETgldzcje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETgldsrje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETxsje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETthje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETsysk_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThyczje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllPayMethodMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewHandOverIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverIDExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverCashOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSHandOverListOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CanDeletePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadLocalDataAndAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback NotifyDownloadBaseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBaseInfoDownloadTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckBaseInfoDownloadNoticeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServicePOS() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServicePOS_WebServicePOS;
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
        public event GetPOSListCompletedEventHandler GetPOSListCompleted;
        
        /// <remarks/>
        public event POSIDExistCompletedEventHandler POSIDExistCompleted;
        
        /// <remarks/>
        public event UpdatePOSInfoCompletedEventHandler UpdatePOSInfoCompleted;
        
        /// <remarks/>
        public event DataExistCompletedEventHandler DataExistCompleted;
        
        /// <remarks/>
        public event GetDailyCollectListCompletedEventHandler GetDailyCollectListCompleted;
        
        /// <remarks/>
        public event GetDailyCollectDetailCompletedEventHandler GetDailyCollectDetailCompleted;
        
        /// <remarks/>
        public event POSUsedCompletedEventHandler POSUsedCompleted;
        
        /// <remarks/>
        public event UpdatePOSIDCompletedEventHandler UpdatePOSIDCompleted;
        
        /// <remarks/>
        public event ActivePOSCompletedEventHandler ActivePOSCompleted;
        
        /// <remarks/>
        public event GetUnaccountingDailyCollectIDCompletedEventHandler GetUnaccountingDailyCollectIDCompleted;
        
        /// <remarks/>
        public event GetPOSSellAllDataListCompletedEventHandler GetPOSSellAllDataListCompleted;
        
        /// <remarks/>
        public event BindingPOSIDCompletedEventHandler BindingPOSIDCompleted;
        
        /// <remarks/>
        public event GetPOSIDCompletedEventHandler GetPOSIDCompleted;
        
        /// <remarks/>
        public event GetPOSComputerSNCompletedEventHandler GetPOSComputerSNCompleted;
        
        /// <remarks/>
        public event GetPOSPrinterListCompletedEventHandler GetPOSPrinterListCompleted;
        
        /// <remarks/>
        public event GetPOSBillListCompletedEventHandler GetPOSBillListCompleted;
        
        /// <remarks/>
        public event GetPOSBillDetailInfoCompletedEventHandler GetPOSBillDetailInfoCompleted;
        
        /// <remarks/>
        public event InsertOpenMoneyBoxCommandCompletedEventHandler InsertOpenMoneyBoxCommandCompleted;
        
        /// <remarks/>
        public event POSSellAccountingCompletedEventHandler POSSellAccountingCompleted;
        
        /// <remarks/>
        public event POSSellClearAccountingCompletedEventHandler POSSellClearAccountingCompleted;
        
        /// <remarks/>
        public event GetWarehouseNameCompletedEventHandler GetWarehouseNameCompleted;
        
        /// <remarks/>
        public event DeletePOSSellBillCompletedEventHandler DeletePOSSellBillCompleted;
        
        /// <remarks/>
        public event InsertPOSInfoCompletedEventHandler InsertPOSInfoCompleted;
        
        /// <remarks/>
        public event GETscjkhxjyeCompletedEventHandler GETscjkhxjyeCompleted;
        
        /// <remarks/>
        public event GETscjkhxjyeByHandOverIDCompletedEventHandler GETscjkhxjyeByHandOverIDCompleted;
        
        /// <remarks/>
        public event GETxsje_jeCompletedEventHandler GETxsje_jeCompleted;
        
        /// <remarks/>
        public event GetLastHandOverCashDatetimeCompletedEventHandler GetLastHandOverCashDatetimeCompleted;
        
        /// <remarks/>
        public event GETthje_jeCompletedEventHandler GETthje_jeCompleted;
        
        /// <remarks/>
        public event GEThykczxf_jeCompletedEventHandler GEThykczxf_jeCompleted;
        
        /// <remarks/>
        public event GETwsshk_jeCompletedEventHandler GETwsshk_jeCompleted;
        
        /// <remarks/>
        public event GETsysk_jeCompletedEventHandler GETsysk_jeCompleted;
        
        /// <remarks/>
        public event GEThyczje_jeCompletedEventHandler GEThyczje_jeCompleted;
        
        /// <remarks/>
        public event GETgldzcje_jeCompletedEventHandler GETgldzcje_jeCompleted;
        
        /// <remarks/>
        public event GETgldsrje_jeCompletedEventHandler GETgldsrje_jeCompleted;
        
        /// <remarks/>
        public event GETxsje_xjjeCompletedEventHandler GETxsje_xjjeCompleted;
        
        /// <remarks/>
        public event GETthje_xjjeCompletedEventHandler GETthje_xjjeCompleted;
        
        /// <remarks/>
        public event GETsysk_xjjeCompletedEventHandler GETsysk_xjjeCompleted;
        
        /// <remarks/>
        public event GEThyczje_xjjeCompletedEventHandler GEThyczje_xjjeCompleted;
        
        /// <remarks/>
        public event GetAllPayMethodMoneyListCompletedEventHandler GetAllPayMethodMoneyListCompleted;
        
        /// <remarks/>
        public event GetNewHandOverIDCompletedEventHandler GetNewHandOverIDCompleted;
        
        /// <remarks/>
        public event HandOverIDExistCompletedEventHandler HandOverIDExistCompleted;
        
        /// <remarks/>
        public event HandOverCashCompletedEventHandler HandOverCashCompleted;
        
        /// <remarks/>
        public event GetPOSHandOverListCompletedEventHandler GetPOSHandOverListCompleted;
        
        /// <remarks/>
        public event HandOverAccountCompletedEventHandler HandOverAccountCompleted;
        
        /// <remarks/>
        public event DeletePOSInfoCompletedEventHandler DeletePOSInfoCompleted;
        
        /// <remarks/>
        public event CanDeletePOSInfoCompletedEventHandler CanDeletePOSInfoCompleted;
        
        /// <remarks/>
        public event UploadLocalDataAndAccountingCompletedEventHandler UploadLocalDataAndAccountingCompleted;
        
        /// <remarks/>
        public event NotifyDownloadBaseInfoCompletedEventHandler NotifyDownloadBaseInfoCompleted;
        
        /// <remarks/>
        public event UpdateBaseInfoDownloadTimeCompletedEventHandler UpdateBaseInfoDownloadTimeCompleted;
        
        /// <remarks/>
        public event CheckBaseInfoDownloadNoticeCompletedEventHandler CheckBaseInfoDownloadNoticeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSList(string UserInfoString, string State, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSListAsync(string UserInfoString, string State, string errorMessage) {
            this.GetPOSListAsync(UserInfoString, State, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSListAsync(string UserInfoString, string State, string errorMessage, object userState) {
            if ((this.GetPOSListOperationCompleted == null)) {
                this.GetPOSListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSListOperationCompleted);
            }
            this.InvokeAsync("GetPOSList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage}, this.GetPOSListOperationCompleted, userState);
        }
        
        private void OnGetPOSListOperationCompleted(object arg) {
            if ((this.GetPOSListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSListCompleted(this, new GetPOSListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSIDExist(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("POSIDExist", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void POSIDExistAsync(string UserInfoString, string POSID, string errorMessage) {
            this.POSIDExistAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void POSIDExistAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.POSIDExistOperationCompleted == null)) {
                this.POSIDExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSIDExistOperationCompleted);
            }
            this.InvokeAsync("POSIDExist", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.POSIDExistOperationCompleted, userState);
        }
        
        private void OnPOSIDExistOperationCompleted(object arg) {
            if ((this.POSIDExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSIDExistCompleted(this, new POSIDExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage) {
            this.UpdatePOSInfoAsync(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdatePOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage, object userState) {
            if ((this.UpdatePOSInfoOperationCompleted == null)) {
                this.UpdatePOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePOSInfoOperationCompleted);
            }
            this.InvokeAsync("UpdatePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage}, this.UpdatePOSInfoOperationCompleted, userState);
        }
        
        private void OnUpdatePOSInfoOperationCompleted(object arg) {
            if ((this.UpdatePOSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePOSInfoCompleted(this, new UpdatePOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataExist(string UserInfoString, string TableName, string ColumnName, string Value, ref string errorMessage) {
            object[] results = this.Invoke("DataExist", new object[] {
                        UserInfoString,
                        TableName,
                        ColumnName,
                        Value,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DataExistAsync(string UserInfoString, string TableName, string ColumnName, string Value, string errorMessage) {
            this.DataExistAsync(UserInfoString, TableName, ColumnName, Value, errorMessage, null);
        }
        
        /// <remarks/>
        public void DataExistAsync(string UserInfoString, string TableName, string ColumnName, string Value, string errorMessage, object userState) {
            if ((this.DataExistOperationCompleted == null)) {
                this.DataExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDataExistOperationCompleted);
            }
            this.InvokeAsync("DataExist", new object[] {
                        UserInfoString,
                        TableName,
                        ColumnName,
                        Value,
                        errorMessage}, this.DataExistOperationCompleted, userState);
        }
        
        private void OnDataExistOperationCompleted(object arg) {
            if ((this.DataExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DataExistCompleted(this, new DataExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDailyCollectList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDailyCollectList(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetDailyCollectList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDailyCollectListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage) {
            this.GetDailyCollectListAsync(UserInfoString, StartDate, EndDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetDailyCollectListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage, object userState) {
            if ((this.GetDailyCollectListOperationCompleted == null)) {
                this.GetDailyCollectListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyCollectListOperationCompleted);
            }
            this.InvokeAsync("GetDailyCollectList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage}, this.GetDailyCollectListOperationCompleted, userState);
        }
        
        private void OnGetDailyCollectListOperationCompleted(object arg) {
            if ((this.GetDailyCollectListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyCollectListCompleted(this, new GetDailyCollectListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDailyCollectDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDailyCollectDetail(string UserInfoString, string DailyCollectID, ref System.DateTime DailyCollectDate, ref string POSID, ref string Warehouse, ref string Staff, ref decimal TotalMoney, ref decimal DiscountMoney, ref decimal CheckOutMoney, ref decimal ReturnMoney, ref decimal DueMoney, ref decimal GatherMoney, ref decimal ReceivableIncomeMoney, ref string errorMessage) {
            object[] results = this.Invoke("GetDailyCollectDetail", new object[] {
                        UserInfoString,
                        DailyCollectID,
                        DailyCollectDate,
                        POSID,
                        Warehouse,
                        Staff,
                        TotalMoney,
                        DiscountMoney,
                        CheckOutMoney,
                        ReturnMoney,
                        DueMoney,
                        GatherMoney,
                        ReceivableIncomeMoney,
                        errorMessage});
            DailyCollectDate = ((System.DateTime)(results[1]));
            POSID = ((string)(results[2]));
            Warehouse = ((string)(results[3]));
            Staff = ((string)(results[4]));
            TotalMoney = ((decimal)(results[5]));
            DiscountMoney = ((decimal)(results[6]));
            CheckOutMoney = ((decimal)(results[7]));
            ReturnMoney = ((decimal)(results[8]));
            DueMoney = ((decimal)(results[9]));
            GatherMoney = ((decimal)(results[10]));
            ReceivableIncomeMoney = ((decimal)(results[11]));
            errorMessage = ((string)(results[12]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDailyCollectDetailAsync(string UserInfoString, string DailyCollectID, System.DateTime DailyCollectDate, string POSID, string Warehouse, string Staff, decimal TotalMoney, decimal DiscountMoney, decimal CheckOutMoney, decimal ReturnMoney, decimal DueMoney, decimal GatherMoney, decimal ReceivableIncomeMoney, string errorMessage) {
            this.GetDailyCollectDetailAsync(UserInfoString, DailyCollectID, DailyCollectDate, POSID, Warehouse, Staff, TotalMoney, DiscountMoney, CheckOutMoney, ReturnMoney, DueMoney, GatherMoney, ReceivableIncomeMoney, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetDailyCollectDetailAsync(string UserInfoString, string DailyCollectID, System.DateTime DailyCollectDate, string POSID, string Warehouse, string Staff, decimal TotalMoney, decimal DiscountMoney, decimal CheckOutMoney, decimal ReturnMoney, decimal DueMoney, decimal GatherMoney, decimal ReceivableIncomeMoney, string errorMessage, object userState) {
            if ((this.GetDailyCollectDetailOperationCompleted == null)) {
                this.GetDailyCollectDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyCollectDetailOperationCompleted);
            }
            this.InvokeAsync("GetDailyCollectDetail", new object[] {
                        UserInfoString,
                        DailyCollectID,
                        DailyCollectDate,
                        POSID,
                        Warehouse,
                        Staff,
                        TotalMoney,
                        DiscountMoney,
                        CheckOutMoney,
                        ReturnMoney,
                        DueMoney,
                        GatherMoney,
                        ReceivableIncomeMoney,
                        errorMessage}, this.GetDailyCollectDetailOperationCompleted, userState);
        }
        
        private void OnGetDailyCollectDetailOperationCompleted(object arg) {
            if ((this.GetDailyCollectDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyCollectDetailCompleted(this, new GetDailyCollectDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSUsed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSUsed(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("POSUsed", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void POSUsedAsync(string UserInfoString, string POSID, string errorMessage) {
            this.POSUsedAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void POSUsedAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.POSUsedOperationCompleted == null)) {
                this.POSUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSUsedOperationCompleted);
            }
            this.InvokeAsync("POSUsed", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.POSUsedOperationCompleted, userState);
        }
        
        private void OnPOSUsedOperationCompleted(object arg) {
            if ((this.POSUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSUsedCompleted(this, new POSUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePOSID(string UserInfoString, string OperatingPOSID, string NewPOSID, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePOSID", new object[] {
                        UserInfoString,
                        OperatingPOSID,
                        NewPOSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePOSIDAsync(string UserInfoString, string OperatingPOSID, string NewPOSID, string errorMessage) {
            this.UpdatePOSIDAsync(UserInfoString, OperatingPOSID, NewPOSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdatePOSIDAsync(string UserInfoString, string OperatingPOSID, string NewPOSID, string errorMessage, object userState) {
            if ((this.UpdatePOSIDOperationCompleted == null)) {
                this.UpdatePOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePOSIDOperationCompleted);
            }
            this.InvokeAsync("UpdatePOSID", new object[] {
                        UserInfoString,
                        OperatingPOSID,
                        NewPOSID,
                        errorMessage}, this.UpdatePOSIDOperationCompleted, userState);
        }
        
        private void OnUpdatePOSIDOperationCompleted(object arg) {
            if ((this.UpdatePOSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePOSIDCompleted(this, new UpdatePOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivePOS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActivePOS(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("ActivePOS", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ActivePOSAsync(string UserInfoString, string POSID, string errorMessage) {
            this.ActivePOSAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void ActivePOSAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.ActivePOSOperationCompleted == null)) {
                this.ActivePOSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivePOSOperationCompleted);
            }
            this.InvokeAsync("ActivePOS", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.ActivePOSOperationCompleted, userState);
        }
        
        private void OnActivePOSOperationCompleted(object arg) {
            if ((this.ActivePOSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivePOSCompleted(this, new ActivePOSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUnaccountingDailyCollectID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUnaccountingDailyCollectID(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("GetUnaccountingDailyCollectID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUnaccountingDailyCollectIDAsync(string UserInfoString, string POSID, string errorMessage) {
            this.GetUnaccountingDailyCollectIDAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetUnaccountingDailyCollectIDAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetUnaccountingDailyCollectIDOperationCompleted == null)) {
                this.GetUnaccountingDailyCollectIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUnaccountingDailyCollectIDOperationCompleted);
            }
            this.InvokeAsync("GetUnaccountingDailyCollectID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GetUnaccountingDailyCollectIDOperationCompleted, userState);
        }
        
        private void OnGetUnaccountingDailyCollectIDOperationCompleted(object arg) {
            if ((this.GetUnaccountingDailyCollectIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUnaccountingDailyCollectIDCompleted(this, new GetUnaccountingDailyCollectIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSellAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSellAllDataList(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSellAllDataList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSSellAllDataListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage) {
            this.GetPOSSellAllDataListAsync(UserInfoString, StartDate, EndDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSSellAllDataListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage, object userState) {
            if ((this.GetPOSSellAllDataListOperationCompleted == null)) {
                this.GetPOSSellAllDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSSellAllDataListOperationCompleted);
            }
            this.InvokeAsync("GetPOSSellAllDataList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage}, this.GetPOSSellAllDataListOperationCompleted, userState);
        }
        
        private void OnGetPOSSellAllDataListOperationCompleted(object arg) {
            if ((this.GetPOSSellAllDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSSellAllDataListCompleted(this, new GetPOSSellAllDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BindingPOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BindingPOSID(string userInfoString, string POSID, string computerID, ref string errorMessage) {
            object[] results = this.Invoke("BindingPOSID", new object[] {
                        userInfoString,
                        POSID,
                        computerID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void BindingPOSIDAsync(string userInfoString, string POSID, string computerID, string errorMessage) {
            this.BindingPOSIDAsync(userInfoString, POSID, computerID, errorMessage, null);
        }
        
        /// <remarks/>
        public void BindingPOSIDAsync(string userInfoString, string POSID, string computerID, string errorMessage, object userState) {
            if ((this.BindingPOSIDOperationCompleted == null)) {
                this.BindingPOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBindingPOSIDOperationCompleted);
            }
            this.InvokeAsync("BindingPOSID", new object[] {
                        userInfoString,
                        POSID,
                        computerID,
                        errorMessage}, this.BindingPOSIDOperationCompleted, userState);
        }
        
        private void OnBindingPOSIDOperationCompleted(object arg) {
            if ((this.BindingPOSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BindingPOSIDCompleted(this, new BindingPOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPOSID(string userInfoString, string computerID, ref string POSID, ref string warehouseName, ref string printerMode, ref string printerPort, ref string customMonitorPort, ref string openBoxCommandString, ref string POSBillHeader1, ref string POSBillHeader2, ref string POSBillHeader3, ref string POSBillHeader4, ref string POSBillTail1, ref string POSBillTail2, ref bool AllowOnCredit, ref bool AllowModifyPrice, ref bool AutoPrintList, ref bool POSOnline, ref bool POSShowSummary, ref string POSSellToAccount, ref bool POSNotChangeFocus, ref bool SumAmount, ref string lowPricePassword, ref string POSBillMode, ref string sellHistoryPassword, ref string PRAPassword, ref string dotPosition, ref string inputSales, ref string openMessager, ref string feedLines, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSID", new object[] {
                        userInfoString,
                        computerID,
                        POSID,
                        warehouseName,
                        printerMode,
                        printerPort,
                        customMonitorPort,
                        openBoxCommandString,
                        POSBillHeader1,
                        POSBillHeader2,
                        POSBillHeader3,
                        POSBillHeader4,
                        POSBillTail1,
                        POSBillTail2,
                        AllowOnCredit,
                        AllowModifyPrice,
                        AutoPrintList,
                        POSOnline,
                        POSShowSummary,
                        POSSellToAccount,
                        POSNotChangeFocus,
                        SumAmount,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        feedLines,
                        errorMessage});
            POSID = ((string)(results[1]));
            warehouseName = ((string)(results[2]));
            printerMode = ((string)(results[3]));
            printerPort = ((string)(results[4]));
            customMonitorPort = ((string)(results[5]));
            openBoxCommandString = ((string)(results[6]));
            POSBillHeader1 = ((string)(results[7]));
            POSBillHeader2 = ((string)(results[8]));
            POSBillHeader3 = ((string)(results[9]));
            POSBillHeader4 = ((string)(results[10]));
            POSBillTail1 = ((string)(results[11]));
            POSBillTail2 = ((string)(results[12]));
            AllowOnCredit = ((bool)(results[13]));
            AllowModifyPrice = ((bool)(results[14]));
            AutoPrintList = ((bool)(results[15]));
            POSOnline = ((bool)(results[16]));
            POSShowSummary = ((bool)(results[17]));
            POSSellToAccount = ((string)(results[18]));
            POSNotChangeFocus = ((bool)(results[19]));
            SumAmount = ((bool)(results[20]));
            lowPricePassword = ((string)(results[21]));
            POSBillMode = ((string)(results[22]));
            sellHistoryPassword = ((string)(results[23]));
            PRAPassword = ((string)(results[24]));
            dotPosition = ((string)(results[25]));
            inputSales = ((string)(results[26]));
            openMessager = ((string)(results[27]));
            feedLines = ((string)(results[28]));
            errorMessage = ((string)(results[29]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSIDAsync(string userInfoString, string computerID, string POSID, string warehouseName, string printerMode, string printerPort, string customMonitorPort, string openBoxCommandString, string POSBillHeader1, string POSBillHeader2, string POSBillHeader3, string POSBillHeader4, string POSBillTail1, string POSBillTail2, bool AllowOnCredit, bool AllowModifyPrice, bool AutoPrintList, bool POSOnline, bool POSShowSummary, string POSSellToAccount, bool POSNotChangeFocus, bool SumAmount, string lowPricePassword, string POSBillMode, string sellHistoryPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string feedLines, string errorMessage) {
            this.GetPOSIDAsync(userInfoString, computerID, POSID, warehouseName, printerMode, printerPort, customMonitorPort, openBoxCommandString, POSBillHeader1, POSBillHeader2, POSBillHeader3, POSBillHeader4, POSBillTail1, POSBillTail2, AllowOnCredit, AllowModifyPrice, AutoPrintList, POSOnline, POSShowSummary, POSSellToAccount, POSNotChangeFocus, SumAmount, lowPricePassword, POSBillMode, sellHistoryPassword, PRAPassword, dotPosition, inputSales, openMessager, feedLines, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSIDAsync(string userInfoString, string computerID, string POSID, string warehouseName, string printerMode, string printerPort, string customMonitorPort, string openBoxCommandString, string POSBillHeader1, string POSBillHeader2, string POSBillHeader3, string POSBillHeader4, string POSBillTail1, string POSBillTail2, bool AllowOnCredit, bool AllowModifyPrice, bool AutoPrintList, bool POSOnline, bool POSShowSummary, string POSSellToAccount, bool POSNotChangeFocus, bool SumAmount, string lowPricePassword, string POSBillMode, string sellHistoryPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string feedLines, string errorMessage, object userState) {
            if ((this.GetPOSIDOperationCompleted == null)) {
                this.GetPOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSIDOperationCompleted);
            }
            this.InvokeAsync("GetPOSID", new object[] {
                        userInfoString,
                        computerID,
                        POSID,
                        warehouseName,
                        printerMode,
                        printerPort,
                        customMonitorPort,
                        openBoxCommandString,
                        POSBillHeader1,
                        POSBillHeader2,
                        POSBillHeader3,
                        POSBillHeader4,
                        POSBillTail1,
                        POSBillTail2,
                        AllowOnCredit,
                        AllowModifyPrice,
                        AutoPrintList,
                        POSOnline,
                        POSShowSummary,
                        POSSellToAccount,
                        POSNotChangeFocus,
                        SumAmount,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        feedLines,
                        errorMessage}, this.GetPOSIDOperationCompleted, userState);
        }
        
        private void OnGetPOSIDOperationCompleted(object arg) {
            if ((this.GetPOSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSIDCompleted(this, new GetPOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSComputerSN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPOSComputerSN(string userInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSComputerSN", new object[] {
                        userInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSComputerSNAsync(string userInfoString, string POSID, string errorMessage) {
            this.GetPOSComputerSNAsync(userInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSComputerSNAsync(string userInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetPOSComputerSNOperationCompleted == null)) {
                this.GetPOSComputerSNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSComputerSNOperationCompleted);
            }
            this.InvokeAsync("GetPOSComputerSN", new object[] {
                        userInfoString,
                        POSID,
                        errorMessage}, this.GetPOSComputerSNOperationCompleted, userState);
        }
        
        private void OnGetPOSComputerSNOperationCompleted(object arg) {
            if ((this.GetPOSComputerSNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSComputerSNCompleted(this, new GetPOSComputerSNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSPrinterList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSPrinterList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSPrinterList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSPrinterListAsync(string UserInfoString, string errorMessage) {
            this.GetPOSPrinterListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSPrinterListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetPOSPrinterListOperationCompleted == null)) {
                this.GetPOSPrinterListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSPrinterListOperationCompleted);
            }
            this.InvokeAsync("GetPOSPrinterList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetPOSPrinterListOperationCompleted, userState);
        }
        
        private void OnGetPOSPrinterListOperationCompleted(object arg) {
            if ((this.GetPOSPrinterListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSPrinterListCompleted(this, new GetPOSPrinterListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSBillList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSBillList(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSBillList", new object[] {
                        UserInfoString,
                        POSID,
                        startDate,
                        endDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSBillListAsync(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, string errorMessage) {
            this.GetPOSBillListAsync(UserInfoString, POSID, startDate, endDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSBillListAsync(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, string errorMessage, object userState) {
            if ((this.GetPOSBillListOperationCompleted == null)) {
                this.GetPOSBillListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSBillListOperationCompleted);
            }
            this.InvokeAsync("GetPOSBillList", new object[] {
                        UserInfoString,
                        POSID,
                        startDate,
                        endDate,
                        errorMessage}, this.GetPOSBillListOperationCompleted, userState);
        }
        
        private void OnGetPOSBillListOperationCompleted(object arg) {
            if ((this.GetPOSBillListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSBillListCompleted(this, new GetPOSBillListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSBillDetailInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPOSBillDetailInfo(string UserInfoString, string POSBillID, ref System.Data.DataSet MerchandiseDS, ref System.Data.DataSet AccountDS, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSBillDetailInfo", new object[] {
                        UserInfoString,
                        POSBillID,
                        MerchandiseDS,
                        AccountDS,
                        errorMessage});
            MerchandiseDS = ((System.Data.DataSet)(results[1]));
            AccountDS = ((System.Data.DataSet)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSBillDetailInfoAsync(string UserInfoString, string POSBillID, System.Data.DataSet MerchandiseDS, System.Data.DataSet AccountDS, string errorMessage) {
            this.GetPOSBillDetailInfoAsync(UserInfoString, POSBillID, MerchandiseDS, AccountDS, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSBillDetailInfoAsync(string UserInfoString, string POSBillID, System.Data.DataSet MerchandiseDS, System.Data.DataSet AccountDS, string errorMessage, object userState) {
            if ((this.GetPOSBillDetailInfoOperationCompleted == null)) {
                this.GetPOSBillDetailInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSBillDetailInfoOperationCompleted);
            }
            this.InvokeAsync("GetPOSBillDetailInfo", new object[] {
                        UserInfoString,
                        POSBillID,
                        MerchandiseDS,
                        AccountDS,
                        errorMessage}, this.GetPOSBillDetailInfoOperationCompleted, userState);
        }
        
        private void OnGetPOSBillDetailInfoOperationCompleted(object arg) {
            if ((this.GetPOSBillDetailInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSBillDetailInfoCompleted(this, new GetPOSBillDetailInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertOpenMoneyBoxCommand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertOpenMoneyBoxCommand(string UserInfoString, string POSPrinterType, string CommandStr, ref string errorMessage) {
            object[] results = this.Invoke("InsertOpenMoneyBoxCommand", new object[] {
                        UserInfoString,
                        POSPrinterType,
                        CommandStr,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertOpenMoneyBoxCommandAsync(string UserInfoString, string POSPrinterType, string CommandStr, string errorMessage) {
            this.InsertOpenMoneyBoxCommandAsync(UserInfoString, POSPrinterType, CommandStr, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertOpenMoneyBoxCommandAsync(string UserInfoString, string POSPrinterType, string CommandStr, string errorMessage, object userState) {
            if ((this.InsertOpenMoneyBoxCommandOperationCompleted == null)) {
                this.InsertOpenMoneyBoxCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertOpenMoneyBoxCommandOperationCompleted);
            }
            this.InvokeAsync("InsertOpenMoneyBoxCommand", new object[] {
                        UserInfoString,
                        POSPrinterType,
                        CommandStr,
                        errorMessage}, this.InsertOpenMoneyBoxCommandOperationCompleted, userState);
        }
        
        private void OnInsertOpenMoneyBoxCommandOperationCompleted(object arg) {
            if ((this.InsertOpenMoneyBoxCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertOpenMoneyBoxCommandCompleted(this, new InsertOpenMoneyBoxCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSSellAccounting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSSellAccounting(string userInfoString, string POSID, string warehouse, ref string errorMessage) {
            object[] results = this.Invoke("POSSellAccounting", new object[] {
                        userInfoString,
                        POSID,
                        warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void POSSellAccountingAsync(string userInfoString, string POSID, string warehouse, string errorMessage) {
            this.POSSellAccountingAsync(userInfoString, POSID, warehouse, errorMessage, null);
        }
        
        /// <remarks/>
        public void POSSellAccountingAsync(string userInfoString, string POSID, string warehouse, string errorMessage, object userState) {
            if ((this.POSSellAccountingOperationCompleted == null)) {
                this.POSSellAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSSellAccountingOperationCompleted);
            }
            this.InvokeAsync("POSSellAccounting", new object[] {
                        userInfoString,
                        POSID,
                        warehouse,
                        errorMessage}, this.POSSellAccountingOperationCompleted, userState);
        }
        
        private void OnPOSSellAccountingOperationCompleted(object arg) {
            if ((this.POSSellAccountingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSSellAccountingCompleted(this, new POSSellAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSSellClearAccounting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSSellClearAccounting(string userInfoString, string POSSellID, ref string errorMessage) {
            object[] results = this.Invoke("POSSellClearAccounting", new object[] {
                        userInfoString,
                        POSSellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void POSSellClearAccountingAsync(string userInfoString, string POSSellID, string errorMessage) {
            this.POSSellClearAccountingAsync(userInfoString, POSSellID, errorMessage, null);
        }
        
        /// <remarks/>
        public void POSSellClearAccountingAsync(string userInfoString, string POSSellID, string errorMessage, object userState) {
            if ((this.POSSellClearAccountingOperationCompleted == null)) {
                this.POSSellClearAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSSellClearAccountingOperationCompleted);
            }
            this.InvokeAsync("POSSellClearAccounting", new object[] {
                        userInfoString,
                        POSSellID,
                        errorMessage}, this.POSSellClearAccountingOperationCompleted, userState);
        }
        
        private void OnPOSSellClearAccountingOperationCompleted(object arg) {
            if ((this.POSSellClearAccountingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSSellClearAccountingCompleted(this, new POSSellClearAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWarehouseName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetWarehouseName(string userInfoString, string POSID, ref string warehouseName, ref string errorMessage) {
            object[] results = this.Invoke("GetWarehouseName", new object[] {
                        userInfoString,
                        POSID,
                        warehouseName,
                        errorMessage});
            warehouseName = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetWarehouseNameAsync(string userInfoString, string POSID, string warehouseName, string errorMessage) {
            this.GetWarehouseNameAsync(userInfoString, POSID, warehouseName, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetWarehouseNameAsync(string userInfoString, string POSID, string warehouseName, string errorMessage, object userState) {
            if ((this.GetWarehouseNameOperationCompleted == null)) {
                this.GetWarehouseNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWarehouseNameOperationCompleted);
            }
            this.InvokeAsync("GetWarehouseName", new object[] {
                        userInfoString,
                        POSID,
                        warehouseName,
                        errorMessage}, this.GetWarehouseNameOperationCompleted, userState);
        }
        
        private void OnGetWarehouseNameOperationCompleted(object arg) {
            if ((this.GetWarehouseNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWarehouseNameCompleted(this, new GetWarehouseNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePOSSellBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePOSSellBill(string UserInfoString, string POSSellID, ref string errorMessage) {
            object[] results = this.Invoke("DeletePOSSellBill", new object[] {
                        UserInfoString,
                        POSSellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePOSSellBillAsync(string UserInfoString, string POSSellID, string errorMessage) {
            this.DeletePOSSellBillAsync(UserInfoString, POSSellID, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeletePOSSellBillAsync(string UserInfoString, string POSSellID, string errorMessage, object userState) {
            if ((this.DeletePOSSellBillOperationCompleted == null)) {
                this.DeletePOSSellBillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePOSSellBillOperationCompleted);
            }
            this.InvokeAsync("DeletePOSSellBill", new object[] {
                        UserInfoString,
                        POSSellID,
                        errorMessage}, this.DeletePOSSellBillOperationCompleted, userState);
        }
        
        private void OnDeletePOSSellBillOperationCompleted(object arg) {
            if ((this.DeletePOSSellBillCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePOSSellBillCompleted(this, new DeletePOSSellBillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage) {
            object[] results = this.Invoke("InsertPOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertPOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage) {
            this.InsertPOSInfoAsync(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines, errorMessage, null);
        }
        
        /// <remarks/>
        public void InsertPOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage, object userState) {
            if ((this.InsertPOSInfoOperationCompleted == null)) {
                this.InsertPOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPOSInfoOperationCompleted);
            }
            this.InvokeAsync("InsertPOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage}, this.InsertPOSInfoOperationCompleted, userState);
        }
        
        private void OnInsertPOSInfoOperationCompleted(object arg) {
            if ((this.InsertPOSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPOSInfoCompleted(this, new InsertPOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETscjkhxjye", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETscjkhxjye(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("GETscjkhxjye", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETscjkhxjyeAsync(string UserInfoString, string POSID, string errorMessage) {
            this.GETscjkhxjyeAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETscjkhxjyeAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GETscjkhxjyeOperationCompleted == null)) {
                this.GETscjkhxjyeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETscjkhxjyeOperationCompleted);
            }
            this.InvokeAsync("GETscjkhxjye", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GETscjkhxjyeOperationCompleted, userState);
        }
        
        private void OnGETscjkhxjyeOperationCompleted(object arg) {
            if ((this.GETscjkhxjyeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETscjkhxjyeCompleted(this, new GETscjkhxjyeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETscjkhxjyeByHandOverID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETscjkhxjyeByHandOverID(string UserInfoString, string POSID, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETscjkhxjyeByHandOverID", new object[] {
                        UserInfoString,
                        POSID,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETscjkhxjyeByHandOverIDAsync(string UserInfoString, string POSID, System.DateTime dtTo, string errorMessage) {
            this.GETscjkhxjyeByHandOverIDAsync(UserInfoString, POSID, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETscjkhxjyeByHandOverIDAsync(string UserInfoString, string POSID, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETscjkhxjyeByHandOverIDOperationCompleted == null)) {
                this.GETscjkhxjyeByHandOverIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETscjkhxjyeByHandOverIDOperationCompleted);
            }
            this.InvokeAsync("GETscjkhxjyeByHandOverID", new object[] {
                        UserInfoString,
                        POSID,
                        dtTo,
                        errorMessage}, this.GETscjkhxjyeByHandOverIDOperationCompleted, userState);
        }
        
        private void OnGETscjkhxjyeByHandOverIDOperationCompleted(object arg) {
            if ((this.GETscjkhxjyeByHandOverIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETscjkhxjyeByHandOverIDCompleted(this, new GETscjkhxjyeByHandOverIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETxsje_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETxsje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETxsje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETxsje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETxsje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETxsje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETxsje_jeOperationCompleted == null)) {
                this.GETxsje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETxsje_jeOperationCompleted);
            }
            this.InvokeAsync("GETxsje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETxsje_jeOperationCompleted, userState);
        }
        
        private void OnGETxsje_jeOperationCompleted(object arg) {
            if ((this.GETxsje_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETxsje_jeCompleted(this, new GETxsje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLastHandOverCashDatetime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetLastHandOverCashDatetime(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("GetLastHandOverCashDatetime", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastHandOverCashDatetimeAsync(string UserInfoString, string POSID, string errorMessage) {
            this.GetLastHandOverCashDatetimeAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetLastHandOverCashDatetimeAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetLastHandOverCashDatetimeOperationCompleted == null)) {
                this.GetLastHandOverCashDatetimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastHandOverCashDatetimeOperationCompleted);
            }
            this.InvokeAsync("GetLastHandOverCashDatetime", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GetLastHandOverCashDatetimeOperationCompleted, userState);
        }
        
        private void OnGetLastHandOverCashDatetimeOperationCompleted(object arg) {
            if ((this.GetLastHandOverCashDatetimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastHandOverCashDatetimeCompleted(this, new GetLastHandOverCashDatetimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETthje_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETthje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETthje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETthje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETthje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETthje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETthje_jeOperationCompleted == null)) {
                this.GETthje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETthje_jeOperationCompleted);
            }
            this.InvokeAsync("GETthje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETthje_jeOperationCompleted, userState);
        }
        
        private void OnGETthje_jeOperationCompleted(object arg) {
            if ((this.GETthje_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETthje_jeCompleted(this, new GETthje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GEThykczxf_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GEThykczxf_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GEThykczxf_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GEThykczxf_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GEThykczxf_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GEThykczxf_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GEThykczxf_jeOperationCompleted == null)) {
                this.GEThykczxf_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGEThykczxf_jeOperationCompleted);
            }
            this.InvokeAsync("GEThykczxf_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GEThykczxf_jeOperationCompleted, userState);
        }
        
        private void OnGEThykczxf_jeOperationCompleted(object arg) {
            if ((this.GEThykczxf_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GEThykczxf_jeCompleted(this, new GEThykczxf_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETwsshk_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETwsshk_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETwsshk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETwsshk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETwsshk_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETwsshk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETwsshk_jeOperationCompleted == null)) {
                this.GETwsshk_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETwsshk_jeOperationCompleted);
            }
            this.InvokeAsync("GETwsshk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETwsshk_jeOperationCompleted, userState);
        }
        
        private void OnGETwsshk_jeOperationCompleted(object arg) {
            if ((this.GETwsshk_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETwsshk_jeCompleted(this, new GETwsshk_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETsysk_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETsysk_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETsysk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETsysk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETsysk_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETsysk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETsysk_jeOperationCompleted == null)) {
                this.GETsysk_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETsysk_jeOperationCompleted);
            }
            this.InvokeAsync("GETsysk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETsysk_jeOperationCompleted, userState);
        }
        
        private void OnGETsysk_jeOperationCompleted(object arg) {
            if ((this.GETsysk_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETsysk_jeCompleted(this, new GETsysk_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GEThyczje_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GEThyczje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GEThyczje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GEThyczje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GEThyczje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GEThyczje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GEThyczje_jeOperationCompleted == null)) {
                this.GEThyczje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGEThyczje_jeOperationCompleted);
            }
            this.InvokeAsync("GEThyczje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GEThyczje_jeOperationCompleted, userState);
        }
        
        private void OnGEThyczje_jeOperationCompleted(object arg) {
            if ((this.GEThyczje_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GEThyczje_jeCompleted(this, new GEThyczje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETgldzcje_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETgldzcje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETgldzcje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETgldzcje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETgldzcje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETgldzcje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETgldzcje_jeOperationCompleted == null)) {
                this.GETgldzcje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETgldzcje_jeOperationCompleted);
            }
            this.InvokeAsync("GETgldzcje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETgldzcje_jeOperationCompleted, userState);
        }
        
        private void OnGETgldzcje_jeOperationCompleted(object arg) {
            if ((this.GETgldzcje_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETgldzcje_jeCompleted(this, new GETgldzcje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETgldsrje_je", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETgldsrje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETgldsrje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETgldsrje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETgldsrje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETgldsrje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETgldsrje_jeOperationCompleted == null)) {
                this.GETgldsrje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETgldsrje_jeOperationCompleted);
            }
            this.InvokeAsync("GETgldsrje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETgldsrje_jeOperationCompleted, userState);
        }
        
        private void OnGETgldsrje_jeOperationCompleted(object arg) {
            if ((this.GETgldsrje_jeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETgldsrje_jeCompleted(this, new GETgldsrje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETxsje_xjje", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETxsje_xjje(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETxsje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETxsje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETxsje_xjjeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETxsje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETxsje_xjjeOperationCompleted == null)) {
                this.GETxsje_xjjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETxsje_xjjeOperationCompleted);
            }
            this.InvokeAsync("GETxsje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETxsje_xjjeOperationCompleted, userState);
        }
        
        private void OnGETxsje_xjjeOperationCompleted(object arg) {
            if ((this.GETxsje_xjjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETxsje_xjjeCompleted(this, new GETxsje_xjjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETthje_xjje", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETthje_xjje(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETthje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETthje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETthje_xjjeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETthje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETthje_xjjeOperationCompleted == null)) {
                this.GETthje_xjjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETthje_xjjeOperationCompleted);
            }
            this.InvokeAsync("GETthje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETthje_xjjeOperationCompleted, userState);
        }
        
        private void OnGETthje_xjjeOperationCompleted(object arg) {
            if ((this.GETthje_xjjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETthje_xjjeCompleted(this, new GETthje_xjjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETsysk_xjje", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETsysk_xjje(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GETsysk_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GETsysk_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GETsysk_xjjeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GETsysk_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GETsysk_xjjeOperationCompleted == null)) {
                this.GETsysk_xjjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETsysk_xjjeOperationCompleted);
            }
            this.InvokeAsync("GETsysk_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETsysk_xjjeOperationCompleted, userState);
        }
        
        private void OnGETsysk_xjjeOperationCompleted(object arg) {
            if ((this.GETsysk_xjjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETsysk_xjjeCompleted(this, new GETsysk_xjjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GEThyczje_xjje", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GEThyczje_xjje(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GEThyczje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GEThyczje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GEThyczje_xjjeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GEThyczje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GEThyczje_xjjeOperationCompleted == null)) {
                this.GEThyczje_xjjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGEThyczje_xjjeOperationCompleted);
            }
            this.InvokeAsync("GEThyczje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GEThyczje_xjjeOperationCompleted, userState);
        }
        
        private void OnGEThyczje_xjjeOperationCompleted(object arg) {
            if ((this.GEThyczje_xjjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GEThyczje_xjjeCompleted(this, new GEThyczje_xjjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllPayMethodMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllPayMethodMoneyList(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage) {
            object[] results = this.Invoke("GetAllPayMethodMoneyList", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllPayMethodMoneyListAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage) {
            this.GetAllPayMethodMoneyListAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetAllPayMethodMoneyListAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState) {
            if ((this.GetAllPayMethodMoneyListOperationCompleted == null)) {
                this.GetAllPayMethodMoneyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllPayMethodMoneyListOperationCompleted);
            }
            this.InvokeAsync("GetAllPayMethodMoneyList", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GetAllPayMethodMoneyListOperationCompleted, userState);
        }
        
        private void OnGetAllPayMethodMoneyListOperationCompleted(object arg) {
            if ((this.GetAllPayMethodMoneyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllPayMethodMoneyListCompleted(this, new GetAllPayMethodMoneyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewHandOverID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewHandOverID(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("GetNewHandOverID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewHandOverIDAsync(string UserInfoString, string POSID, string errorMessage) {
            this.GetNewHandOverIDAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetNewHandOverIDAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetNewHandOverIDOperationCompleted == null)) {
                this.GetNewHandOverIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewHandOverIDOperationCompleted);
            }
            this.InvokeAsync("GetNewHandOverID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GetNewHandOverIDOperationCompleted, userState);
        }
        
        private void OnGetNewHandOverIDOperationCompleted(object arg) {
            if ((this.GetNewHandOverIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewHandOverIDCompleted(this, new GetNewHandOverIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HandOverIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HandOverIDExist(string UserInfoString, string handOverID, ref string errorMessage) {
            object[] results = this.Invoke("HandOverIDExist", new object[] {
                        UserInfoString,
                        handOverID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HandOverIDExistAsync(string UserInfoString, string handOverID, string errorMessage) {
            this.HandOverIDExistAsync(UserInfoString, handOverID, errorMessage, null);
        }
        
        /// <remarks/>
        public void HandOverIDExistAsync(string UserInfoString, string handOverID, string errorMessage, object userState) {
            if ((this.HandOverIDExistOperationCompleted == null)) {
                this.HandOverIDExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHandOverIDExistOperationCompleted);
            }
            this.InvokeAsync("HandOverIDExist", new object[] {
                        UserInfoString,
                        handOverID,
                        errorMessage}, this.HandOverIDExistOperationCompleted, userState);
        }
        
        private void OnHandOverIDExistOperationCompleted(object arg) {
            if ((this.HandOverIDExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HandOverIDExistCompleted(this, new HandOverIDExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HandOverCash", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HandOverCash(string UserInfoString, string handOverID, string POSID, System.DateTime dtFrom, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, string memo, bool autoAccount, ref string errorMessage) {
            object[] results = this.Invoke("HandOverCash", new object[] {
                        UserInfoString,
                        handOverID,
                        POSID,
                        dtFrom,
                        dtTo,
                        handOverCashMoney,
                        moneyAccountName,
                        fromStaffName,
                        toStaffName,
                        memo,
                        autoAccount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HandOverCashAsync(string UserInfoString, string handOverID, string POSID, System.DateTime dtFrom, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, string memo, bool autoAccount, string errorMessage) {
            this.HandOverCashAsync(UserInfoString, handOverID, POSID, dtFrom, dtTo, handOverCashMoney, moneyAccountName, fromStaffName, toStaffName, memo, autoAccount, errorMessage, null);
        }
        
        /// <remarks/>
        public void HandOverCashAsync(string UserInfoString, string handOverID, string POSID, System.DateTime dtFrom, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, string memo, bool autoAccount, string errorMessage, object userState) {
            if ((this.HandOverCashOperationCompleted == null)) {
                this.HandOverCashOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHandOverCashOperationCompleted);
            }
            this.InvokeAsync("HandOverCash", new object[] {
                        UserInfoString,
                        handOverID,
                        POSID,
                        dtFrom,
                        dtTo,
                        handOverCashMoney,
                        moneyAccountName,
                        fromStaffName,
                        toStaffName,
                        memo,
                        autoAccount,
                        errorMessage}, this.HandOverCashOperationCompleted, userState);
        }
        
        private void OnHandOverCashOperationCompleted(object arg) {
            if ((this.HandOverCashCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HandOverCashCompleted(this, new HandOverCashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSHandOverList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSHandOverList(string UserInfoString, System.DateTime startDate, System.DateTime endDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSHandOverList", new object[] {
                        UserInfoString,
                        startDate,
                        endDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPOSHandOverListAsync(string UserInfoString, System.DateTime startDate, System.DateTime endDate, string errorMessage) {
            this.GetPOSHandOverListAsync(UserInfoString, startDate, endDate, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetPOSHandOverListAsync(string UserInfoString, System.DateTime startDate, System.DateTime endDate, string errorMessage, object userState) {
            if ((this.GetPOSHandOverListOperationCompleted == null)) {
                this.GetPOSHandOverListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSHandOverListOperationCompleted);
            }
            this.InvokeAsync("GetPOSHandOverList", new object[] {
                        UserInfoString,
                        startDate,
                        endDate,
                        errorMessage}, this.GetPOSHandOverListOperationCompleted, userState);
        }
        
        private void OnGetPOSHandOverListOperationCompleted(object arg) {
            if ((this.GetPOSHandOverListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSHandOverListCompleted(this, new GetPOSHandOverListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HandOverAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HandOverAccount(string UserInfoString, string handOverID, string POSID, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, ref string errorMessage) {
            object[] results = this.Invoke("HandOverAccount", new object[] {
                        UserInfoString,
                        handOverID,
                        POSID,
                        dtTo,
                        handOverCashMoney,
                        moneyAccountName,
                        fromStaffName,
                        toStaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HandOverAccountAsync(string UserInfoString, string handOverID, string POSID, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, string errorMessage) {
            this.HandOverAccountAsync(UserInfoString, handOverID, POSID, dtTo, handOverCashMoney, moneyAccountName, fromStaffName, toStaffName, errorMessage, null);
        }
        
        /// <remarks/>
        public void HandOverAccountAsync(string UserInfoString, string handOverID, string POSID, System.DateTime dtTo, decimal handOverCashMoney, string moneyAccountName, string fromStaffName, string toStaffName, string errorMessage, object userState) {
            if ((this.HandOverAccountOperationCompleted == null)) {
                this.HandOverAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHandOverAccountOperationCompleted);
            }
            this.InvokeAsync("HandOverAccount", new object[] {
                        UserInfoString,
                        handOverID,
                        POSID,
                        dtTo,
                        handOverCashMoney,
                        moneyAccountName,
                        fromStaffName,
                        toStaffName,
                        errorMessage}, this.HandOverAccountOperationCompleted, userState);
        }
        
        private void OnHandOverAccountOperationCompleted(object arg) {
            if ((this.HandOverAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HandOverAccountCompleted(this, new HandOverAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePOSInfo(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("DeletePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePOSInfoAsync(string UserInfoString, string POSID, string errorMessage) {
            this.DeletePOSInfoAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void DeletePOSInfoAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.DeletePOSInfoOperationCompleted == null)) {
                this.DeletePOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePOSInfoOperationCompleted);
            }
            this.InvokeAsync("DeletePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.DeletePOSInfoOperationCompleted, userState);
        }
        
        private void OnDeletePOSInfoOperationCompleted(object arg) {
            if ((this.DeletePOSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePOSInfoCompleted(this, new DeletePOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CanDeletePOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CanDeletePOSInfo(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("CanDeletePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CanDeletePOSInfoAsync(string UserInfoString, string POSID, string errorMessage) {
            this.CanDeletePOSInfoAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void CanDeletePOSInfoAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.CanDeletePOSInfoOperationCompleted == null)) {
                this.CanDeletePOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanDeletePOSInfoOperationCompleted);
            }
            this.InvokeAsync("CanDeletePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.CanDeletePOSInfoOperationCompleted, userState);
        }
        
        private void OnCanDeletePOSInfoOperationCompleted(object arg) {
            if ((this.CanDeletePOSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CanDeletePOSInfoCompleted(this, new CanDeletePOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadLocalDataAndAccounting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadLocalDataAndAccounting(string UserInfoString, string POSID, string Warehouse, System.Data.DataSet LocalSellBaseDS, System.Data.DataSet LocalSellDetailDS, System.Data.DataSet LocalFKDS, ref string errorMessage) {
            object[] results = this.Invoke("UploadLocalDataAndAccounting", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        LocalSellBaseDS,
                        LocalSellDetailDS,
                        LocalFKDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadLocalDataAndAccountingAsync(string UserInfoString, string POSID, string Warehouse, System.Data.DataSet LocalSellBaseDS, System.Data.DataSet LocalSellDetailDS, System.Data.DataSet LocalFKDS, string errorMessage) {
            this.UploadLocalDataAndAccountingAsync(UserInfoString, POSID, Warehouse, LocalSellBaseDS, LocalSellDetailDS, LocalFKDS, errorMessage, null);
        }
        
        /// <remarks/>
        public void UploadLocalDataAndAccountingAsync(string UserInfoString, string POSID, string Warehouse, System.Data.DataSet LocalSellBaseDS, System.Data.DataSet LocalSellDetailDS, System.Data.DataSet LocalFKDS, string errorMessage, object userState) {
            if ((this.UploadLocalDataAndAccountingOperationCompleted == null)) {
                this.UploadLocalDataAndAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadLocalDataAndAccountingOperationCompleted);
            }
            this.InvokeAsync("UploadLocalDataAndAccounting", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        LocalSellBaseDS,
                        LocalSellDetailDS,
                        LocalFKDS,
                        errorMessage}, this.UploadLocalDataAndAccountingOperationCompleted, userState);
        }
        
        private void OnUploadLocalDataAndAccountingOperationCompleted(object arg) {
            if ((this.UploadLocalDataAndAccountingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadLocalDataAndAccountingCompleted(this, new UploadLocalDataAndAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NotifyDownloadBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NotifyDownloadBaseInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NotifyDownloadBaseInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void NotifyDownloadBaseInfoAsync(string UserInfoString, string errorMessage) {
            this.NotifyDownloadBaseInfoAsync(UserInfoString, errorMessage, null);
        }
        
        /// <remarks/>
        public void NotifyDownloadBaseInfoAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.NotifyDownloadBaseInfoOperationCompleted == null)) {
                this.NotifyDownloadBaseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNotifyDownloadBaseInfoOperationCompleted);
            }
            this.InvokeAsync("NotifyDownloadBaseInfo", new object[] {
                        UserInfoString,
                        errorMessage}, this.NotifyDownloadBaseInfoOperationCompleted, userState);
        }
        
        private void OnNotifyDownloadBaseInfoOperationCompleted(object arg) {
            if ((this.NotifyDownloadBaseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NotifyDownloadBaseInfoCompleted(this, new NotifyDownloadBaseInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBaseInfoDownloadTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBaseInfoDownloadTime(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBaseInfoDownloadTime", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBaseInfoDownloadTimeAsync(string UserInfoString, string POSID, string errorMessage) {
            this.UpdateBaseInfoDownloadTimeAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void UpdateBaseInfoDownloadTimeAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.UpdateBaseInfoDownloadTimeOperationCompleted == null)) {
                this.UpdateBaseInfoDownloadTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBaseInfoDownloadTimeOperationCompleted);
            }
            this.InvokeAsync("UpdateBaseInfoDownloadTime", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.UpdateBaseInfoDownloadTimeOperationCompleted, userState);
        }
        
        private void OnUpdateBaseInfoDownloadTimeOperationCompleted(object arg) {
            if ((this.UpdateBaseInfoDownloadTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBaseInfoDownloadTimeCompleted(this, new UpdateBaseInfoDownloadTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckBaseInfoDownloadNotice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckBaseInfoDownloadNotice(string UserInfoString, string POSID, ref string errorMessage) {
            object[] results = this.Invoke("CheckBaseInfoDownloadNotice", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckBaseInfoDownloadNoticeAsync(string UserInfoString, string POSID, string errorMessage) {
            this.CheckBaseInfoDownloadNoticeAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <remarks/>
        public void CheckBaseInfoDownloadNoticeAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.CheckBaseInfoDownloadNoticeOperationCompleted == null)) {
                this.CheckBaseInfoDownloadNoticeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckBaseInfoDownloadNoticeOperationCompleted);
            }
            this.InvokeAsync("CheckBaseInfoDownloadNotice", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.CheckBaseInfoDownloadNoticeOperationCompleted, userState);
        }
        
        private void OnCheckBaseInfoDownloadNoticeOperationCompleted(object arg) {
            if ((this.CheckBaseInfoDownloadNoticeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckBaseInfoDownloadNoticeCompleted(this, new CheckBaseInfoDownloadNoticeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

#pragma warning restore 1591
