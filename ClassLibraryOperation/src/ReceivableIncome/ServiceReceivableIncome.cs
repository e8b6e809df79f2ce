#pragma warning disable 1591

namespace ClassLibraryOperation.ReceivableIncome {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceReceivableIncomeSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceReceivableIncome : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceReceivableIncome() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_ReceivableIncome_ServiceReceivableIncome;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteReceivableIncome", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteReceivableIncome(string UserInfoString, string ReceivableIncomeID, string Buyer, decimal Money, string Account, ref string errorMessage) {
            object[] results = this.Invoke("DeleteReceivableIncome", new object[] {
                        UserInfoString,
                        ReceivableIncomeID,
                        Buyer,
                        Money,
                        Account,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReceivableIncomeBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetReceivableIncomeBalance(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("GetReceivableIncomeBalance", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReceivableIncomeBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReceivableIncomeBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetReceivableIncomeBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReceivableIncomeBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReceivableIncomeBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetReceivableIncomeBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReceivableIncomeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReceivableIncomeList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetReceivableIncomeList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertReceivableIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertReceivableIncomeBaseInfo(string UserInfoString, string IncomeID, System.DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertReceivableIncomeBaseInfo", new object[] {
                        UserInfoString,
                        IncomeID,
                        IncomeDate,
                        Buyer,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewReceivableIncomeID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewReceivableIncomeID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewReceivableIncomeID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReceivableIncomeIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReceivableIncomeIDExist(string UserInfoString, string IncomeID, ref string errorMessage) {
            object[] results = this.Invoke("ReceivableIncomeIDExist", new object[] {
                        UserInfoString,
                        IncomeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateReceivableIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateReceivableIncomeBaseInfo(string UserInfoString, string IncomeID, System.DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateReceivableIncomeBaseInfo", new object[] {
                        UserInfoString,
                        IncomeID,
                        IncomeDate,
                        Buyer,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
