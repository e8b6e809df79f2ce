#pragma warning disable 1591

namespace ClassLibraryOperation.AlmightyTrading {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceAlmightyTradingSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceAlmightyTrading : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceAlmightyTrading() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_AlmightyTrading_WebServiceAlmightyTrading;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearRedeployBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearRedeployBill(string UserInfoString, string RedeployID, ref string errorMessage) {
            object[] results = this.Invoke("ClearRedeployBill", new object[] {
                        UserInfoString,
                        RedeployID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearSellBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearSellBill(string UserInfoString, string SellID, ref string errorMessage) {
            object[] results = this.Invoke("ClearSellBill", new object[] {
                        UserInfoString,
                        SellID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearSellIndentBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearSellIndentBill(string UserInfoString, string SellIndentID, ref string errorMessage) {
            object[] results = this.Invoke("ClearSellIndentBill", new object[] {
                        UserInfoString,
                        SellIndentID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearStockBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearStockBill(string UserInfoString, string StockID, ref string errorMessage) {
            object[] results = this.Invoke("ClearStockBill", new object[] {
                        UserInfoString,
                        StockID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearStockIndentBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearStockIndentBill(string UserInfoString, string StockIndentID, ref string errorMessage) {
            object[] results = this.Invoke("ClearStockIndentBill", new object[] {
                        UserInfoString,
                        StockIndentID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateRedeployBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateRedeployBill(string UserInfoString, string FromWarehouse, string ToWarehouse, System.Data.DataSet RedeployDS, ref string RedeployID, ref string errorMessage) {
            object[] results = this.Invoke("CreateRedeployBill", new object[] {
                        UserInfoString,
                        FromWarehouse,
                        ToWarehouse,
                        RedeployDS,
                        RedeployID,
                        errorMessage});
            RedeployID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateSellBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateSellBill(string UserInfoString, System.Data.DataSet SellDS, string Warehouse, string SellType, ref string SellID, ref string errorMessage) {
            object[] results = this.Invoke("CreateSellBill", new object[] {
                        UserInfoString,
                        SellDS,
                        Warehouse,
                        SellType,
                        SellID,
                        errorMessage});
            SellID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateSellIndentBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateSellIndentBill(string UserInfoString, System.Data.DataSet SellDS, string Warehouse, ref string SellIndentID, ref string errorMessage) {
            object[] results = this.Invoke("CreateSellIndentBill", new object[] {
                        UserInfoString,
                        SellDS,
                        Warehouse,
                        SellIndentID,
                        errorMessage});
            SellIndentID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateStockBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateStockBill(string UserInfoString, System.Data.DataSet StockDS, string StockType, ref string StockID, ref string errorMessage) {
            object[] results = this.Invoke("CreateStockBill", new object[] {
                        UserInfoString,
                        StockDS,
                        StockType,
                        StockID,
                        errorMessage});
            StockID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateStockIndentBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateStockIndentBill(string UserInfoString, System.Data.DataSet StockDS, ref string StockIndentID, ref string errorMessage) {
            object[] results = this.Invoke("CreateStockIndentBill", new object[] {
                        UserInfoString,
                        StockDS,
                        StockIndentID,
                        errorMessage});
            StockIndentID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAlmightSaleInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAlmightSaleInfo(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, string BargainerStaffFilterString, string SaleAmountFilterString, ref string errorMessage) {
            object[] results = this.Invoke("GetAlmightSaleInfo", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        BargainerStaffFilterString,
                        SaleAmountFilterString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAlmightStockInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAlmightStockInfo(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, string BargainerStaffFilterString, string StockAmountFilterString, ref string errorMessage) {
            object[] results = this.Invoke("GetAlmightStockInfo", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        BargainerStaffFilterString,
                        StockAmountFilterString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAlmightTrading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAlmightTrading(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAlmightTrading", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAlmightTransformInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAlmightTransformInfo(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, string AmountFilterString, ref string errorMessage) {
            object[] results = this.Invoke("GetAlmightTransformInfo", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        AmountFilterString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAlmightTransformModelInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAlmightTransformModelInfo(string UserInfoString, string MerchandiseID, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetAlmightTransformModelInfo", new object[] {
                        UserInfoString,
                        MerchandiseID,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
