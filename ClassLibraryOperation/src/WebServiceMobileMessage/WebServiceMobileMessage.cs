#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMobileMessageSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMobileMessage() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkExistLoginKQMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkExistLoginKQMessage(string UserInfoString, string kaoqinType, ref bool havaSent, ref string errorMessage) {
            object[] results = this.Invoke("checkExistLoginKQMessage", new object[] {
                        UserInfoString,
                        kaoqinType,
                        havaSent,
                        errorMessage});
            havaSent = ((bool)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMessageCanSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMessageCanSend(string UserInfoString, int messageCount, ref bool booleanResult, ref decimal useableMoney, ref decimal price, ref string errorMessage) {
            object[] results = this.Invoke("checkMessageCanSend", new object[] {
                        UserInfoString,
                        messageCount,
                        booleanResult,
                        useableMoney,
                        price,
                        errorMessage});
            booleanResult = ((bool)(results[1]));
            useableMoney = ((decimal)(results[2]));
            price = ((decimal)(results[3]));
            errorMessage = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCertainAccountAddressListDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCertainAccountAddressListDS(string UserID, ref string errorMessage) {
            object[] results = this.Invoke("getCertainAccountAddressListDS", new object[] {
                        UserID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCertainUserPOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCertainUserPOSInfo(string UserInfoString, string UserID, ref string errorMessage) {
            object[] results = this.Invoke("getCertainUserPOSInfo", new object[] {
                        UserInfoString,
                        UserID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getKQMessageBindComputers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getKQMessageBindComputers(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getKQMessageBindComputers", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getKQStaffDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getKQStaffDS(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getKQStaffDS", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserManageSaleSendInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserManageSaleSendInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getUserManageSaleSendInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserMemberMessageHistoryList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserMemberMessageHistoryList(string UserInfoString, System.DateTime startDate, System.DateTime stopDate, ref string errorMessage) {
            object[] results = this.Invoke("getUserMemberMessageHistoryList", new object[] {
                        UserInfoString,
                        startDate,
                        stopDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserMessageMoneyDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserMessageMoneyDetail(string UserInfoString, System.DateTime startDate, System.DateTime endDate, ref string errorMessage) {
            object[] results = this.Invoke("getUserMessageMoneyDetail", new object[] {
                        UserInfoString,
                        startDate,
                        endDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserPosSaleSetInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserPosSaleSetInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getUserPosSaleSetInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertTestWaitSendedMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool insertTestWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, string mobilePhone, ref string errorMessage) {
            object[] results = this.Invoke("insertTestWaitSendedMessage", new object[] {
                        UserInfoString,
                        messageType,
                        kaoqinType,
                        warehouse,
                        messageContentS,
                        price,
                        splitChar,
                        mobilePhone,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertWaitSendedMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool insertWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, ref string errorMessage) {
            object[] results = this.Invoke("insertWaitSendedMessage", new object[] {
                        UserInfoString,
                        messageType,
                        kaoqinType,
                        warehouse,
                        messageContentS,
                        price,
                        splitChar,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertWaitSendedMessageService01", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool insertWaitSendedMessageService01(string UserInfoString, string p1, string p2, string p3, string[] MessageArray, string[] MobileArray, char[] splitCharArray, decimal WaitTime, ref string errorMessage) {
            object[] results = this.Invoke("insertWaitSendedMessageService01", new object[] {
                        UserInfoString,
                        p1,
                        p2,
                        p3,
                        MessageArray,
                        MobileArray,
                        splitCharArray,
                        WaitTime,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/loadUserMobileMessageParameters", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet loadUserMobileMessageParameters(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("loadUserMobileMessageParameters", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveBindComputerS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool saveBindComputerS(string UserInfoString, bool isAdd, string computerSN, ref string errorMessage) {
            object[] results = this.Invoke("saveBindComputerS", new object[] {
                        UserInfoString,
                        isAdd,
                        computerSN,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveKQStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool saveKQStaffInfo(string UserInfoString, System.Data.DataSet paraDS, ref string errorMessage) {
            object[] results = this.Invoke("saveKQStaffInfo", new object[] {
                        UserInfoString,
                        paraDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveManageSaleMessageSetInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool saveManageSaleMessageSetInfo(string UserInfoString, string isContainDetail, string weekInfoStr, string timeInfoStr, ref string errorMessage) {
            object[] results = this.Invoke("saveManageSaleMessageSetInfo", new object[] {
                        UserInfoString,
                        isContainDetail,
                        weekInfoStr,
                        timeInfoStr,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveMessageState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool saveMessageState(string UserInfoString, string messageType, string messageState, string phoneIDS, ref string errorMessage) {
            object[] results = this.Invoke("saveMessageState", new object[] {
                        UserInfoString,
                        messageType,
                        messageState,
                        phoneIDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/savePOSSaleMessageSetInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool savePOSSaleMessageSetInfo(string UserInfoString, System.Data.DataSet posSaleSetInfoDS, ref string errorMessage) {
            object[] results = this.Invoke("savePOSSaleMessageSetInfo", new object[] {
                        UserInfoString,
                        posSaleSetInfoDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upLoadMemberMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upLoadMemberMessage(string UserInfoString, string messageType, System.Data.DataSet messageDS, decimal price, string messageContent, string filterStr, ref string errorMessage) {
            object[] results = this.Invoke("upLoadMemberMessage", new object[] {
                        UserInfoString,
                        messageType,
                        messageDS,
                        price,
                        messageContent,
                        filterStr,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
