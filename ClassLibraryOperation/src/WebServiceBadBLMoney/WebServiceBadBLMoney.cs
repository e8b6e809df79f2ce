#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceBadBLMoney {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceBadBLMoneySoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceBadBLMoney : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceBadBLMoney() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceBadBLMoney_WebServiceBadBLMoney;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BadBLMoneyIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BadBLMoneyIDExist(string UserInfoString, string BadBLMoneyID, ref string errorMessage) {
            object[] results = this.Invoke("BadBLMoneyIDExist", new object[] {
                        UserInfoString,
                        BadBLMoneyID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBadBLMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBadBLMoney(string UserInfoString, string BadBLMoneyID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBadBLMoney", new object[] {
                        UserInfoString,
                        BadBLMoneyID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadBLMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadBLMoneyList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBadBLMoneyList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBadBLMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBadBLMoneyBaseInfo(string UserInfoString, string BadBLMoneyID, System.DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertBadBLMoneyBaseInfo", new object[] {
                        UserInfoString,
                        BadBLMoneyID,
                        BadBLMoneyDate,
                        Bargainer,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBadBLMoneyID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBadBLMoneyID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBadBLMoneyID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBadBLMoneyBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBadBLMoneyBaseInfo(string UserInfoString, string BadBLMoneyID, System.DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBadBLMoneyBaseInfo", new object[] {
                        UserInfoString,
                        BadBLMoneyID,
                        BadBLMoneyDate,
                        Bargainer,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
