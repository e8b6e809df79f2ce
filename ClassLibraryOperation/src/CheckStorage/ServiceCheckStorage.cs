#pragma warning disable 1591

namespace ClassLibraryOperation.CheckStorage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceCheckStorageSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceCheckStorage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceCheckStorage() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_CheckStorage_ServiceCheckStorage;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddCheckStorageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddCheckStorageDetail(string UserInfoString, string CheckStorageID, string WarehouseName, string merchandiseID, string merchandiseName, string Unit, decimal Balance, decimal Amount, decimal DiffAmount, string CheckState, string AccountState, ref string errorMessage) {
            object[] results = this.Invoke("AddCheckStorageDetail", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        WarehouseName,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Balance,
                        Amount,
                        DiffAmount,
                        CheckState,
                        AccountState,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckStorageIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckStorageIDExist(string UserInfoString, string CheckStorageID, ref string errorMessage) {
            object[] results = this.Invoke("CheckStorageIDExist", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCheckStorage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCheckStorage(string UserInfoString, string CheckStorageID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteCheckStorage", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCheckStorageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCheckStorageDetail(string UserInfoString, string CheckStorageID, string merchandiseID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteCheckStorageDetail", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        merchandiseID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCheckStorageAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCheckStorageAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCheckStorageAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCheckStorageDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCheckStorageDetailList(string UserInfoString, string checkStorageID, ref string errorMessage) {
            object[] results = this.Invoke("GetCheckStorageDetailList", new object[] {
                        UserInfoString,
                        checkStorageID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCheckStorageList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCheckStorageList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCheckStorageList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCheckStorageBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertCheckStorageBaseInfo(string UserInfoString, string CheckStorageID, System.DateTime CheckStorageDate, string Catagory, string Warehouse, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertCheckStorageBaseInfo", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        CheckStorageDate,
                        Catagory,
                        Warehouse,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewCheckStorageID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewCheckStorageID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewCheckStorageID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCheckStorageAccountState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCheckStorageAccountState(string UserInfoString, string CheckStorageID, string State, ref string errorMessage) {
            object[] results = this.Invoke("UpdateCheckStorageAccountState", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCheckStorageBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCheckStorageBaseInfo(string UserInfoString, string CheckStorageID, System.DateTime CheckStorageDate, string Type, string Vendor, decimal Money, string State, decimal PaiedMoney, string Account, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateCheckStorageBaseInfo", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        CheckStorageDate,
                        Type,
                        Vendor,
                        Money,
                        State,
                        PaiedMoney,
                        Account,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCheckStorageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCheckStorageDetail(string UserInfoString, string CheckStorageID, string merchandiseID, string merchandiseName, decimal countAmount, decimal Amount, decimal DiffAmount, string CheckState, string AccountState, ref string errorMessage) {
            object[] results = this.Invoke("UpdateCheckStorageDetail", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        merchandiseID,
                        merchandiseName,
                        countAmount,
                        Amount,
                        DiffAmount,
                        CheckState,
                        AccountState,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCheckStorageDetailAddAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCheckStorageDetailAddAmount(string UserInfoString, string CheckStorageID, string merchandiseID, decimal addAmount, ref string errorMessage) {
            object[] results = this.Invoke("UpdateCheckStorageDetailAddAmount", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        merchandiseID,
                        addAmount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateDetailAccounttingState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateDetailAccounttingState(string UserInfoString, string CheckStorageID, string merchandiseID, string State, ref string errorMessage) {
            object[] results = this.Invoke("UpdateDetailAccounttingState", new object[] {
                        UserInfoString,
                        CheckStorageID,
                        merchandiseID,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
