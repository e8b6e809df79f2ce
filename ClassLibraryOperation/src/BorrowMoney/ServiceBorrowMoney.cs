#pragma warning disable 1591

namespace ClassLibraryOperation.BorrowMoney {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceBorrowMoneySoap", Namespace="http://tempuri.org/")]
    public partial class ServiceBorrowMoney : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceBorrowMoney() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_BorrowMoney_ServiceBorrowMoney;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BorrowMoneyIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BorrowMoneyIDExist(string UserInfoString, string BorrowMoneyID, ref string errorMessage) {
            object[] results = this.Invoke("BorrowMoneyIDExist", new object[] {
                        UserInfoString,
                        BorrowMoneyID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrowMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrowMoney(string UserInfoString, string BorrowMoneyID, decimal lMoney, string lAccountID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBorrowMoney", new object[] {
                        UserInfoString,
                        BorrowMoneyID,
                        lMoney,
                        lAccountID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowMoneyList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBorrowMoneyList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowMoneyBaseInfo(string UserInfoString, string BorrowMoneyID, System.DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertBorrowMoneyBaseInfo", new object[] {
                        UserInfoString,
                        BorrowMoneyID,
                        BorrowMoneyDate,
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBorrowMoneyID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBorrowMoneyID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBorrowMoneyID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowMoneyBaseInfo(string UserInfoString, string BorrowMoneyID, System.DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBorrowMoneyBaseInfo", new object[] {
                        UserInfoString,
                        BorrowMoneyID,
                        BorrowMoneyDate,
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
