#pragma warning disable 1591

namespace ClassLibraryOperation.WebServicePAL {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServicePALSoap", Namespace="http://tempuri.org/")]
    public partial class WebServicePAL : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServicePAL() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServicePAL_WebServicePAL;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddFromCheckStorage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddFromCheckStorage(string UserInfoString, string AutoGenerateFromCheckStorageID, string TempMerchandiseIDs, string TempMerchandiseNames, ref string PALID, ref string errorMessage) {
            object[] results = this.Invoke("AddFromCheckStorage", new object[] {
                        UserInfoString,
                        AutoGenerateFromCheckStorageID,
                        TempMerchandiseIDs,
                        TempMerchandiseNames,
                        PALID,
                        errorMessage});
            PALID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearPALDetailFromCheckStorage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearPALDetailFromCheckStorage(string UserInfoString, string Warehouse, string CheckStorageID, string merchandiseID, string PALID, int Number, System.DateTime PALDate, ref string errorMessage) {
            object[] results = this.Invoke("ClearPALDetailFromCheckStorage", new object[] {
                        UserInfoString,
                        Warehouse,
                        CheckStorageID,
                        merchandiseID,
                        PALID,
                        Number,
                        PALDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePAL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePAL(string UserInfoString, string PALID, ref string errorMessage) {
            object[] results = this.Invoke("DeletePAL", new object[] {
                        UserInfoString,
                        PALID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePALDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePALDetail(string UserInfoString, string PALID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeletePALDetail", new object[] {
                        UserInfoString,
                        PALID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPALAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALDetailList(string UserInfoString, string PALID, ref string errorMessage) {
            object[] results = this.Invoke("GetPALDetailList", new object[] {
                        UserInfoString,
                        PALID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPALList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPALBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPALBaseInfo(string UserInfoString, string PALID, System.DateTime PALDate, string Warehouse, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertPALBaseInfo", new object[] {
                        UserInfoString,
                        PALID,
                        PALDate,
                        Warehouse,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPALDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPALDetail(string UserInfoString, string PALID, int Number, string Category, string merchandiseID, string merchandiseName, string Unit, decimal ProfitAmount, decimal LostAmount, string Reason, ref string errorMessage) {
            object[] results = this.Invoke("InsertPALDetail", new object[] {
                        UserInfoString,
                        PALID,
                        Number,
                        Category,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        ProfitAmount,
                        LostAmount,
                        Reason,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewPALID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewPALID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewPALID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PALIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PALIDExist(string UserInfoString, string PALID, ref string errorMessage) {
            object[] results = this.Invoke("PALIDExist", new object[] {
                        UserInfoString,
                        PALID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePALBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePALBaseInfo(string UserInfoString, string PALID, System.DateTime PALDate, string Warehouse, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePALBaseInfo", new object[] {
                        UserInfoString,
                        PALID,
                        PALDate,
                        Warehouse,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePALDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePALDetail(string UserInfoString, string PALID, int Number, string Category, string merchandiseID, string merchandiseName, string Unit, decimal ProfitAmount, decimal LostAmount, string Reason, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePALDetail", new object[] {
                        UserInfoString,
                        PALID,
                        Number,
                        Category,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        ProfitAmount,
                        LostAmount,
                        Reason,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
