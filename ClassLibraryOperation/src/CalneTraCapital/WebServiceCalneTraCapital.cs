#pragma warning disable 1591

namespace ClassLibraryOperation.CalneTraCapital {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceCalneTraCapitalSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceCalneTraCapital : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceCalneTraCapital() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_CalneTraCapital_WebServiceCalneTraCapital;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkDeadlineInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkDeadlineInfo(string UserInfoString, ref string deadlineString, ref string errorMessage) {
            object[] results = this.Invoke("checkDeadlineInfo", new object[] {
                        UserInfoString,
                        deadlineString,
                        errorMessage});
            deadlineString = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMemberCardInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMemberCardInfo(string UserInfoString, ref string memberCardInfoString, ref string errorMessage) {
            object[] results = this.Invoke("checkMemberCardInfo", new object[] {
                        UserInfoString,
                        memberCardInfoString,
                        errorMessage});
            memberCardInfoString = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkParameterInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkParameterInfo(string UserInfoString, string paraName, ref string parameterInfoString, ref string errorMessage) {
            object[] results = this.Invoke("checkParameterInfo", new object[] {
                        UserInfoString,
                        paraName,
                        parameterInfoString,
                        errorMessage});
            parameterInfoString = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getAccountBanlance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getAccountBanlance(string UserInfoString, string AccountName, ref decimal Banlance, ref string errorMessage) {
            object[] results = this.Invoke("getAccountBanlance", new object[] {
                        UserInfoString,
                        AccountName,
                        Banlance,
                        errorMessage});
            Banlance = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getAccountMoneyBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getAccountMoneyBook(string UserInfoString, string AccountName, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("getAccountMoneyBook", new object[] {
                        UserInfoString,
                        AccountName,
                        StartDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCalneTraMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCalneTraMessage(string UserInfoString, string MessageName, ref string MessageContentRTF, ref string errorMessage) {
            object[] results = this.Invoke("GetCalneTraMessage", new object[] {
                        UserInfoString,
                        MessageName,
                        MessageContentRTF,
                        errorMessage});
            MessageContentRTF = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCalneTraServiceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCalneTraServiceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getCalneTraServiceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getTotalAccountBanlance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getTotalAccountBanlance(string UserInfoString, ref decimal Banlance, ref string errorMessage) {
            object[] results = this.Invoke("getTotalAccountBanlance", new object[] {
                        UserInfoString,
                        Banlance,
                        errorMessage});
            Banlance = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessExtendDeadlineWithCard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessExtendDeadlineWithCard(string UserInfoString, string CardID, string CardPass, ref string showMessage, ref string errorMessage) {
            object[] results = this.Invoke("ProcessExtendDeadlineWithCard", new object[] {
                        UserInfoString,
                        CardID,
                        CardPass,
                        showMessage,
                        errorMessage});
            showMessage = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessPayoutMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessPayoutMoney(string UserInfoString, string ServiceID, decimal FKMoney, ref string showMessage, ref string errorMessage) {
            object[] results = this.Invoke("ProcessPayoutMoney", new object[] {
                        UserInfoString,
                        ServiceID,
                        FKMoney,
                        showMessage,
                        errorMessage});
            showMessage = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
}
