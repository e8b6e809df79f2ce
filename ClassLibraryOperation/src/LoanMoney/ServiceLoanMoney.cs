#pragma warning disable 1591

namespace ClassLibraryOperation.LoanMoney {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceLoanMoneySoap", Namespace="http://tempuri.org/")]
    public partial class ServiceLoanMoney : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceLoanMoney() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_LoanMoney_ServiceLoanMoney;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteLoanMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteLoanMoney(string UserInfoString, string LoanMoneyID, decimal Money, string AccountID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteLoanMoney", new object[] {
                        UserInfoString,
                        LoanMoneyID,
                        Money,
                        AccountID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoanMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLoanMoneyList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetLoanMoneyList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertLoanMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertLoanMoneyBaseInfo(string UserInfoString, string LoanMoneyID, System.DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertLoanMoneyBaseInfo", new object[] {
                        UserInfoString,
                        LoanMoneyID,
                        LoanMoneyDate,
                        Bargainer,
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoanMoneyIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoanMoneyIDExist(string UserInfoString, string LoanMoneyID, ref string errorMessage) {
            object[] results = this.Invoke("LoanMoneyIDExist", new object[] {
                        UserInfoString,
                        LoanMoneyID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewLoanMoneyID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewLoanMoneyID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewLoanMoneyID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLoanMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLoanMoneyBaseInfo(string UserInfoString, string LoanMoneyID, System.DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateLoanMoneyBaseInfo", new object[] {
                        UserInfoString,
                        LoanMoneyID,
                        LoanMoneyDate,
                        Bargainer,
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
