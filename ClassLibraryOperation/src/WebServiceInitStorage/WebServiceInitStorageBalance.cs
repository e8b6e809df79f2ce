#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceInitStorage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceInitStorageBalanceSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceInitStorageBalance : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceInitStorageBalance() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceInitStorage_WebServiceInitStorageBalance;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteInitStorageBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteInitStorageBalance(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteInitStorageBalance", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteInitStorageBalanceDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteInitStorageBalanceDetail(string UserInfoString, string WarehouseName, string merchandiseID, string merchandiseName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteInitStorageBalanceDetail", new object[] {
                        UserInfoString,
                        WarehouseName,
                        merchandiseID,
                        merchandiseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseInit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseInit(string UserInfoString, string WarehouseName, string merchandiseID, string MerchandiseName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseInit", new object[] {
                        UserInfoString,
                        WarehouseName,
                        merchandiseID,
                        MerchandiseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInitStorageBalanceDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInitStorageBalanceDetailList(string UserInfoString, string warehouseName, ref string errorMessage) {
            object[] results = this.Invoke("GetInitStorageBalanceDetailList", new object[] {
                        UserInfoString,
                        warehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInitStorageBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInitStorageBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetInitStorageBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitStorageBalanceDetailAccountting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitStorageBalanceDetailAccountting(string UserInfoString, string WarehouseName, System.DateTime InitDate, string merchandiseID, string MerchandiseName, decimal Price, decimal Amount, ref string errorMessage) {
            object[] results = this.Invoke("InitStorageBalanceDetailAccountting", new object[] {
                        UserInfoString,
                        WarehouseName,
                        InitDate,
                        merchandiseID,
                        MerchandiseName,
                        Price,
                        Amount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertInitStorageBalanceBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertInitStorageBalanceBaseInfo(string UserInfoString, string WarehouseName, System.DateTime InitStorageBalanceDate, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertInitStorageBalanceBaseInfo", new object[] {
                        UserInfoString,
                        WarehouseName,
                        InitStorageBalanceDate,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseInit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseInit(string UserInfoString, string WarehouseName, System.DateTime InitDate, string merchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage) {
            object[] results = this.Invoke("InsertMerchandiseInit", new object[] {
                        UserInfoString,
                        WarehouseName,
                        InitDate,
                        merchandiseID,
                        MerchandiseName,
                        Unit,
                        Price,
                        Amount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInitStorageBalanceBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateInitStorageBalanceBaseInfo(string UserInfoString, string WarehouseName, System.DateTime InitStorageBalanceDate, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateInitStorageBalanceBaseInfo", new object[] {
                        UserInfoString,
                        WarehouseName,
                        InitStorageBalanceDate,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseInit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseInit(string UserInfoString, string WarehouseName, System.DateTime InitDate, string merchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseInit", new object[] {
                        UserInfoString,
                        WarehouseName,
                        InitDate,
                        merchandiseID,
                        MerchandiseName,
                        Unit,
                        Price,
                        Amount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WarehouseNameExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WarehouseNameExist(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("WarehouseNameExist", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
