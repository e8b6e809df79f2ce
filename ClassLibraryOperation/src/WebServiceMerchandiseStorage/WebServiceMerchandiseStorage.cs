#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMerchandiseStorage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseStorageSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseStorage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMerchandiseStorage() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMerchandiseStorage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllMerchandiseStorage(string UserInfoString, string Warehouse, System.DateTime DateFrom, System.DateTime DateTo, ref string errorMessage) {
            object[] results = this.Invoke("GetAllMerchandiseStorage", new object[] {
                        UserInfoString,
                        Warehouse,
                        DateFrom,
                        DateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillBySN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBillBySN(string UserInfoString, string SN, ref string errorMessage) {
            object[] results = this.Invoke("GetBillBySN", new object[] {
                        UserInfoString,
                        SN,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseInitAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMerchandiseInitAmount(string UserInfoString, string WarehouseName, string merchandiseID, ref decimal InitAmount, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseInitAmount", new object[] {
                        UserInfoString,
                        WarehouseName,
                        merchandiseID,
                        InitAmount,
                        errorMessage});
            InitAmount = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorage(string UserInfoString, string warehouse, string merchandiseID, System.DateTime dateFrom, System.DateTime dateTo, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorage", new object[] {
                        UserInfoString,
                        warehouse,
                        merchandiseID,
                        dateFrom,
                        dateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorageBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorageBalanceList(string UserInfoString, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorageBalanceList", new object[] {
                        UserInfoString,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOneMerchandiseStorageBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetOneMerchandiseStorageBalance(string UserInfoString, string warehouse, string merchandiseID, System.DateTime costDate, ref decimal CostPrice, ref decimal Amount, ref string errorMessage) {
            object[] results = this.Invoke("GetOneMerchandiseStorageBalance", new object[] {
                        UserInfoString,
                        warehouse,
                        merchandiseID,
                        costDate,
                        CostPrice,
                        Amount,
                        errorMessage});
            CostPrice = ((decimal)(results[1]));
            Amount = ((decimal)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSNListByMerchandiseID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSNListByMerchandiseID(string UserInfoString, string merchandiseID, ref string errorMessage) {
            object[] results = this.Invoke("GetSNListByMerchandiseID", new object[] {
                        UserInfoString,
                        merchandiseID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadMerchandiseStorageBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadMerchandiseStorageBalanceList(string UserInfoString, string merchandiseID, ref string errorMessage) {
            object[] results = this.Invoke("LoadMerchandiseStorageBalanceList", new object[] {
                        UserInfoString,
                        merchandiseID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadSomeMerchandiseStorageBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadSomeMerchandiseStorageBalanceList(string UserInfoString, string MerchandiseIDS, ref string errorMessage) {
            object[] results = this.Invoke("LoadSomeMerchandiseStorageBalanceList", new object[] {
                        UserInfoString,
                        MerchandiseIDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
