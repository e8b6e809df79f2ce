#pragma warning disable 1591

namespace ClassLibraryOperation.Income {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceIncomeSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceIncome : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceIncome() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Income_ServiceIncome;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteIncome", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteIncome(string UserInfoString, string IncomeID, decimal TotalMoney, ref string errorMessage) {
            object[] results = this.Invoke("DeleteIncome", new object[] {
                        UserInfoString,
                        IncomeID,
                        TotalMoney,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIncomeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIncomeList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetIncomeList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IncomeIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IncomeIDExist(string UserInfoString, string IncomeID, ref string errorMessage) {
            object[] results = this.Invoke("IncomeIDExist", new object[] {
                        UserInfoString,
                        IncomeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertIncomeBaseInfo(string UserInfoString, string IncomeID, System.DateTime IncomeDate, string OperationCategory, string Bargainer, string IncomeCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertIncomeBaseInfo", new object[] {
                        UserInfoString,
                        IncomeID,
                        IncomeDate,
                        OperationCategory,
                        Bargainer,
                        IncomeCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewIncomeID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewIncomeID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewIncomeID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateIncomeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIncomeBaseInfo(string UserInfoString, string IncomeID, System.DateTime IncomeDate, string OperationCategory, string Bargainer, string IncomeCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateIncomeBaseInfo", new object[] {
                        UserInfoString,
                        IncomeID,
                        IncomeDate,
                        OperationCategory,
                        Bargainer,
                        IncomeCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
