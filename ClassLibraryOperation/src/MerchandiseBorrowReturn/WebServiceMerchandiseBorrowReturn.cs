#pragma warning disable 1591

namespace ClassLibraryOperation.MerchandiseBorrowReturn {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseBorrowReturnSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseBorrowReturn : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMerchandiseBorrowReturn() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BorrowReturnIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BorrowReturnIDExist(string UserInfoString, string BorrowReturnID, ref string errorMessage) {
            object[] results = this.Invoke("BorrowReturnIDExist", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrowReturn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrowReturn(string UserInfoString, string BorrowReturnID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBorrowReturn", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowReturnAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowReturnAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowReturnAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowReturnDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowReturnDetailList(string UserInfoString, string BorrowReturnID, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowReturnDetailList", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowReturnList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowReturnList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowReturnList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getNotReturnAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getNotReturnAmount(string UserInfoString, string BorrowID, int BorrowInnerID, ref decimal NotReturnAmount, ref string errorMessage) {
            object[] results = this.Invoke("getNotReturnAmount", new object[] {
                        UserInfoString,
                        BorrowID,
                        BorrowInnerID,
                        NotReturnAmount,
                        errorMessage});
            NotReturnAmount = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowReturnBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowReturnBaseInfo(string UserInfoString, string BorrowReturnID, System.DateTime BorrowReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertBorrowReturnBaseInfo", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        BorrowReturnDate,
                        Vendor,
                        Money,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("InsertBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        BorrowID,
                        BorrowInnerID,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBorrowReturnID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBorrowReturnID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBorrowReturnID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowReturnBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowReturnBaseInfo(string UserInfoString, string BorrowReturnID, System.DateTime BorrowReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBorrowReturnBaseInfo", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        BorrowReturnDate,
                        Vendor,
                        Money,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        BorrowID,
                        BorrowInnerID,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
