#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMessage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceKFSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceKF : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceKF() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMessage_WebServiceKF;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEvaluateKFInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEvaluateKFInfo(string UserInfoString, string KFName, string ChatID, ref System.Data.DataSet KFInfoDS, ref System.Data.DataSet EvaluateContentDS, ref string errorMessage) {
            object[] results = this.Invoke("GetEvaluateKFInfo", new object[] {
                        UserInfoString,
                        KFName,
                        ChatID,
                        KFInfoDS,
                        EvaluateContentDS,
                        errorMessage});
            KFInfoDS = ((System.Data.DataSet)(results[1]));
            EvaluateContentDS = ((System.Data.DataSet)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEvaluateKFInfoStatics", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetEvaluateKFInfoStatics(string UserInfoString, string KFName, ref System.Data.DataSet KFInfoDS, ref System.Data.DataSet EvaluateContentDS, ref string errorMessage) {
            object[] results = this.Invoke("GetEvaluateKFInfoStatics", new object[] {
                        UserInfoString,
                        KFName,
                        KFInfoDS,
                        EvaluateContentDS,
                        errorMessage});
            KFInfoDS = ((System.Data.DataSet)(results[1]));
            EvaluateContentDS = ((System.Data.DataSet)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUserEvaluateKFInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertUserEvaluateKFInfo(string UserInfoString, string KFName, string ChatID, string EvaluateTypes, string EvaluateIDs, string PjContent, ref string errorMessage) {
            object[] results = this.Invoke("InsertUserEvaluateKFInfo", new object[] {
                        UserInfoString,
                        KFName,
                        ChatID,
                        EvaluateTypes,
                        EvaluateIDs,
                        PjContent,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RefreshKFAndStaffState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RefreshKFAndStaffState(string UserInfoString, ref System.Data.DataSet KFDS, ref System.Data.DataSet StaffDS, ref System.Data.DataSet PJKFMessageDS, ref int newInterval, ref string errorMessage) {
            object[] results = this.Invoke("RefreshKFAndStaffState", new object[] {
                        UserInfoString,
                        KFDS,
                        StaffDS,
                        PJKFMessageDS,
                        newInterval,
                        errorMessage});
            KFDS = ((System.Data.DataSet)(results[1]));
            StaffDS = ((System.Data.DataSet)(results[2]));
            PJKFMessageDS = ((System.Data.DataSet)(results[3]));
            newInterval = ((int)(results[4]));
            errorMessage = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserExistUnReadMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserExistUnReadMessage(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("UserExistUnReadMessage", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetAllMessageWithKF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UserGetAllMessageWithKF(string UserInfoString, System.DateTime StartDate, string KFName, ref string errorMessage) {
            object[] results = this.Invoke("UserGetAllMessageWithKF", new object[] {
                        UserInfoString,
                        StartDate,
                        KFName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetAllMessageWithStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UserGetAllMessageWithStaff(string UserInfoString, System.DateTime StartDate, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("UserGetAllMessageWithStaff", new object[] {
                        UserInfoString,
                        StartDate,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetUnReadKFMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UserGetUnReadKFMessage(string UserInfoString, string KFName, ref string errorMessage) {
            object[] results = this.Invoke("UserGetUnReadKFMessage", new object[] {
                        UserInfoString,
                        KFName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetUnreadMessageType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserGetUnreadMessageType(string UserInfoString, ref string messageType, ref System.Data.DataSet PJKFMessageDS, ref int newInterval, ref string errorMessage) {
            object[] results = this.Invoke("UserGetUnreadMessageType", new object[] {
                        UserInfoString,
                        messageType,
                        PJKFMessageDS,
                        newInterval,
                        errorMessage});
            messageType = ((string)(results[1]));
            PJKFMessageDS = ((System.Data.DataSet)(results[2]));
            newInterval = ((int)(results[3]));
            errorMessage = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetUnReadStaffMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UserGetUnReadStaffMessage(string UserInfoString, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("UserGetUnReadStaffMessage", new object[] {
                        UserInfoString,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetZXKFInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserGetZXKFInfo(string UserInfoString, ref System.Data.DataSet ZXKFInfoDS, ref string errorMessage) {
            object[] results = this.Invoke("UserGetZXKFInfo", new object[] {
                        UserInfoString,
                        ZXKFInfoDS,
                        errorMessage});
            ZXKFInfoDS = ((System.Data.DataSet)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserSendMessageToKF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserSendMessageToKF(string UserInfoString, string MessageID, string ToKFName, string MSG, ref string errorMessage) {
            object[] results = this.Invoke("UserSendMessageToKF", new object[] {
                        UserInfoString,
                        MessageID,
                        ToKFName,
                        MSG,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserSendMessageToStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserSendMessageToStaff(string UserInfoString, string MessageID, string UserStaff, string MSG, ref string errorMessage) {
            object[] results = this.Invoke("UserSendMessageToStaff", new object[] {
                        UserInfoString,
                        MessageID,
                        UserStaff,
                        MSG,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
