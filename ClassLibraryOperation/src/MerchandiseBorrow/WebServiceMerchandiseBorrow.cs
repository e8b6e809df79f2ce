#pragma warning disable 1591

namespace ClassLibraryOperation.MerchandiseBorrow {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseBorrowSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseBorrow : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMerchandiseBorrow() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseBorrow_WebServiceMerchandiseBorrow;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BorrowIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BorrowIDExist(string UserInfoString, string BorrowID, ref string errorMessage) {
            object[] results = this.Invoke("BorrowIDExist", new object[] {
                        UserInfoString,
                        BorrowID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrow(string UserInfoString, string BorrowID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBorrow", new object[] {
                        UserInfoString,
                        BorrowID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrowDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrowDetail(string UserInfoString, string BorrowID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBorrowDetail", new object[] {
                        UserInfoString,
                        BorrowID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowBalanceList(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowBalanceList", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowBalanceListByMerchandiseID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowBalanceListByMerchandiseID(string UserInfoString, string MerchandiseID, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowBalanceListByMerchandiseID", new object[] {
                        UserInfoString,
                        MerchandiseID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowDetailList(string UserInfoString, string BorrowID, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowDetailList", new object[] {
                        UserInfoString,
                        BorrowID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowBaseInfo(string UserInfoString, string BorrowID, System.DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertBorrowBaseInfo", new object[] {
                        UserInfoString,
                        BorrowID,
                        BorrowDate,
                        Vendor,
                        Money,
                        State,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowDetail(string UserInfoString, string BorrowID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage) {
            object[] results = this.Invoke("InsertBorrowDetail", new object[] {
                        UserInfoString,
                        BorrowID,
                        Number,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        ReturnState,
                        ReturnAmount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBorrowID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBorrowID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBorrowID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnBorrow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReturnBorrow(string UserInfoString, string BorrowID, ref string BorrowReturnID, ref string errorMessage) {
            object[] results = this.Invoke("ReturnBorrow", new object[] {
                        UserInfoString,
                        BorrowID,
                        BorrowReturnID,
                        errorMessage});
            BorrowReturnID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowBaseInfo(string UserInfoString, string BorrowID, System.DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBorrowBaseInfo", new object[] {
                        UserInfoString,
                        BorrowID,
                        BorrowDate,
                        Vendor,
                        Money,
                        State,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowDetail(string UserInfoString, string BorrowID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string ReturnState, decimal ReturnAmount, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBorrowDetail", new object[] {
                        UserInfoString,
                        BorrowID,
                        Number,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        ReturnState,
                        ReturnAmount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
