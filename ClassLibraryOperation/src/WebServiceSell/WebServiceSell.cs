#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceSell {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSellSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceSell : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceSell() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceSell_WebServiceSell;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSell", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSell(string UserInfoString, string SellID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteSell", new object[] {
                        UserInfoString,
                        SellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSellDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSellDetail(string UserInfoString, string SellID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeleteSellDetail", new object[] {
                        UserInfoString,
                        SellID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSellAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSellAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSellAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSellDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSellDetailList(string UserInfoString, string SellID, ref string errorMessage) {
            object[] results = this.Invoke("GetSellDetailList", new object[] {
                        UserInfoString,
                        SellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSellList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSellList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSellList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSellBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSellBaseInfo(string UserInfoString, string SellID, System.DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string errorMessage) {
            object[] results = this.Invoke("InsertSellBaseInfo", new object[] {
                        UserInfoString,
                        SellID,
                        SellDate,
                        Category,
                        Warehouse,
                        Buyer,
                        Money,
                        GatherMoney,
                        State,
                        Account,
                        Staff,
                        Memo,
                        Integral,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSellDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSellDetail(string UserInfoString, string SellID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal RetailPrice, decimal Price, decimal Amount, decimal Money, string merchandiseSN, ref string errorMessage) {
            object[] results = this.Invoke("InsertSellDetail", new object[] {
                        UserInfoString,
                        SellID,
                        Number,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        RetailPrice,
                        Price,
                        Amount,
                        Money,
                        merchandiseSN,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadSellInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadSellInfo(string UserInfoString, string SellID, ref string errorMessage) {
            object[] results = this.Invoke("LoadSellInfo", new object[] {
                        UserInfoString,
                        SellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewSellID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewSellID(string UserInfoString, string sellIDCategory, ref string errorMessage) {
            object[] results = this.Invoke("NewSellID", new object[] {
                        UserInfoString,
                        sellIDCategory,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SellIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SellIDExist(string UserInfoString, string SellID, ref string errorMessage) {
            object[] results = this.Invoke("SellIDExist", new object[] {
                        UserInfoString,
                        SellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateSellBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSellBaseInfo(string UserInfoString, string SellID, System.DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string errorMessage) {
            object[] results = this.Invoke("UpdateSellBaseInfo", new object[] {
                        UserInfoString,
                        SellID,
                        SellDate,
                        Category,
                        Warehouse,
                        Buyer,
                        Money,
                        GatherMoney,
                        State,
                        Account,
                        Staff,
                        Memo,
                        Integral,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateSellDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSellDetail(string UserInfoString, string SellID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal RetailPrice, decimal Price, decimal Amount, decimal Money, string merchandiseSN, ref string errorMessage) {
            object[] results = this.Invoke("UpdateSellDetail", new object[] {
                        UserInfoString,
                        SellID,
                        Number,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        RetailPrice,
                        Price,
                        Amount,
                        Money,
                        merchandiseSN,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
