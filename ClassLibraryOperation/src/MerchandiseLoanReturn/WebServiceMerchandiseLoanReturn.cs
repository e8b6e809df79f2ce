#pragma warning disable 1591

namespace ClassLibraryOperation.MerchandiseLoanReturn {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseLoanReturnSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseLoanReturn : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMerchandiseLoanReturn() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseLoanReturn_WebServiceMerchandiseLoanReturn;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteLoanReturn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteLoanReturn(string UserInfoString, string LoanReturnID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteLoanReturn", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteLoanReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeleteLoanReturnDetail", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoanReturnAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLoanReturnAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetLoanReturnAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoanReturnDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLoanReturnDetailList(string UserInfoString, string LoanReturnID, ref string errorMessage) {
            object[] results = this.Invoke("GetLoanReturnDetailList", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoanReturnList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLoanReturnList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetLoanReturnList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getNotReturnAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getNotReturnAmount(string UserInfoString, string LoanID, int LoanInnerID, ref decimal NotReturnAmount, ref string errorMessage) {
            object[] results = this.Invoke("getNotReturnAmount", new object[] {
                        UserInfoString,
                        LoanID,
                        LoanInnerID,
                        NotReturnAmount,
                        errorMessage});
            NotReturnAmount = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertLoanReturnBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertLoanReturnBaseInfo(string UserInfoString, string LoanReturnID, System.DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertLoanReturnBaseInfo", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        LoanReturnDate,
                        Vendor,
                        Money,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertLoanReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, string LoanID, int LoanInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("InsertLoanReturnDetail", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        Number,
                        LoanID,
                        LoanInnerID,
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoanReturnIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoanReturnIDExist(string UserInfoString, string LoanReturnID, ref string errorMessage) {
            object[] results = this.Invoke("LoanReturnIDExist", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewLoanReturnID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewLoanReturnID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewLoanReturnID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLoanReturnBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLoanReturnBaseInfo(string UserInfoString, string LoanReturnID, System.DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateLoanReturnBaseInfo", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        LoanReturnDate,
                        Vendor,
                        Money,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLoanReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLoanReturnDetail(string UserInfoString, string LoanReturnID, int Number, string LoanID, int LoanInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("UpdateLoanReturnDetail", new object[] {
                        UserInfoString,
                        LoanReturnID,
                        Number,
                        LoanID,
                        LoanInnerID,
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
