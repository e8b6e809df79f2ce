#pragma warning disable 1591

namespace ClassLibraryData.WebServiceUser {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceUserSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceUser() {
            // The endpoint is read from application settings.
            this.Url = global::ClassLibraryData.Properties.Settings.Default.ClassLibraryData_WebServiceUser_WebServiceUser;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogin2008_5", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserLogin2008_5(string UserID, string StaffName, string Password, string SoftwareVersion, out string UserInfoString, out string modifyPermission, out string selectStaffPermission, out string modifyDatePermission, out string accessOtherStaffDataPermission, out string viewCostPermission, out System.DateTime serverDate, out System.DateTime deadline, out string ChainStoreCategory, ref string errorMessage) {
            // Only the in and ref parameters are sent, in declaration order. The out parameters
            // are not part of the request.
            object[] results = this.Invoke("UserLogin2008_5", new object[] {
                        UserID,
                        StaffName,
                        Password,
                        SoftwareVersion,
                        errorMessage});
            // The response array puts the return value at 0, then the out and ref values in
            // parameter order at 1 to 10.
            UserInfoString = ((string)(results[1]));
            modifyPermission = ((string)(results[2]));
            selectStaffPermission = ((string)(results[3]));
            modifyDatePermission = ((string)(results[4]));
            accessOtherStaffDataPermission = ((string)(results[5]));
            viewCostPermission = ((string)(results[6]));
            // These casts throw if the server sends no DateTime.
            serverDate = ((System.DateTime)(results[7]));
            deadline = ((System.DateTime)(results[8]));
            ChainStoreCategory = ((string)(results[9]));
            // The ref value sent in is replaced by the server's errorMessage.
            errorMessage = ((string)(results[10]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserLogout(string UserInfoString, string SoftwareVersion, string UserIP, ref string errorMessage) {
            // errorMessage is sent and then overwritten from results[1].
            object[] results = this.Invoke("UserLogout", new object[] {
                        UserInfoString,
                        SoftwareVersion,
                        UserIP,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
