#pragma warning disable 1591

namespace ClassLibraryOperation.WebserviceMemberBirthdayReminder {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberBirthDayReminderSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberBirthDayReminder : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemberBirthDayReminder() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebserviceMemberBirthdayReminder_WebServiceMemberBirthDayReminder;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadMemberBirthdayReminderInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadMemberBirthdayReminderInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("LoadMemberBirthdayReminderInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveMemberBirthdayReminderInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveMemberBirthdayReminderInfo(string UserInfoString, string KTState, int RemindDay, string ReceiveStaffS, ref string errorMessage) {
            object[] results = this.Invoke("SaveMemberBirthdayReminderInfo", new object[] {
                        UserInfoString,
                        KTState,
                        RemindDay,
                        ReceiveStaffS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
