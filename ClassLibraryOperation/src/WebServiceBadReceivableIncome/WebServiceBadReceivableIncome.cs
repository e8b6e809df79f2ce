#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceBadReceivableIncome {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceBadReceivableIncomeSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceBadReceivableIncome : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceBadReceivableIncome() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceBadReceivableIncome_WebServiceBadReceivableIncome;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BadReceivableIncomeIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BadReceivableIncomeIDExist(string UserInfoString, string BadIncomeID, ref string errorMessage) {
            object[] results = this.Invoke("BadReceivableIncomeIDExist", new object[] {
                        UserInfoString,
                        BadIncomeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBadReceivableIncome", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBadReceivableIncome(string UserInfoString, string BadReceivableIncomeID, string Buyer, decimal Amount, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBadReceivableIncome", new object[] {
                        UserInfoString,
                        BadReceivableIncomeID,
                        Buyer,
                        Amount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadReceivableIncomeBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetBadReceivableIncomeBalance(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("GetBadReceivableIncomeBalance", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadReceivableIncomeBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadReceivableIncomeBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetBadReceivableIncomeBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadReceivableIncomeBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadReceivableIncomeBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBadReceivableIncomeBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadReceivableIncomeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadReceivableIncomeList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBadReceivableIncomeList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBadReceivableIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBadReceivableIncomeBaseInfo(string UserInfoString, string BadIncomeID, System.DateTime BadIncomeDate, string Buyer, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertBadReceivableIncomeBaseInfo", new object[] {
                        UserInfoString,
                        BadIncomeID,
                        BadIncomeDate,
                        Buyer,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBadReceivableIncomeID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBadReceivableIncomeID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBadReceivableIncomeID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBadReceivableIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBadReceivableIncomeBaseInfo(string UserInfoString, string BadIncomeID, System.DateTime BadIncomeDate, string Buyer, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBadReceivableIncomeBaseInfo", new object[] {
                        UserInfoString,
                        BadIncomeID,
                        BadIncomeDate,
                        Buyer,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
