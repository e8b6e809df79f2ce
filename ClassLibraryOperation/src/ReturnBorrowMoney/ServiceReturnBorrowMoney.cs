#pragma warning disable 1591

namespace ClassLibraryOperation.ReturnBorrowMoney {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceReturnBorrowMoneySoap", Namespace="http://tempuri.org/")]
    public partial class ServiceReturnBorrowMoney : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceReturnBorrowMoney() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_ReturnBorrowMoney_ServiceReturnBorrowMoney;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteReturnBorrowMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteReturnBorrowMoney(string UserInfoString, string ReturnBorrowMoneyID, decimal cost, string conAccount, ref string errorMessage) {
            object[] results = this.Invoke("DeleteReturnBorrowMoney", new object[] {
                        UserInfoString,
                        ReturnBorrowMoneyID,
                        cost,
                        conAccount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReturnBorrowMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReturnBorrowMoneyList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetReturnBorrowMoneyList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertReturnBorrowMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertReturnBorrowMoneyBaseInfo(string UserInfoString, string ReturnBorrowMoneyID, System.DateTime ReturnBorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertReturnBorrowMoneyBaseInfo", new object[] {
                        UserInfoString,
                        ReturnBorrowMoneyID,
                        ReturnBorrowMoneyDate,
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewReturnBorrowMoneyID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewReturnBorrowMoneyID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewReturnBorrowMoneyID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnBorrowMoneyIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReturnBorrowMoneyIDExist(string UserInfoString, string ReturnBorrowMoneyID, ref string errorMessage) {
            object[] results = this.Invoke("ReturnBorrowMoneyIDExist", new object[] {
                        UserInfoString,
                        ReturnBorrowMoneyID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateReturnBorrowMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateReturnBorrowMoneyBaseInfo(string UserInfoString, string ReturnBorrowMoneyID, System.DateTime ReturnBorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateReturnBorrowMoneyBaseInfo", new object[] {
                        UserInfoString,
                        ReturnBorrowMoneyID,
                        ReturnBorrowMoneyDate,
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
