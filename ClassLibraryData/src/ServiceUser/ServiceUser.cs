#pragma warning disable 1591

namespace ClassLibraryData.ServiceUser {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceUserSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceUser() {
            // The endpoint comes from application settings, so it can change through configuration
            // without rebuilding.
            this.Url = global::ClassLibraryData.Properties.Settings.Default.ClassLibraryData_ServiceUser_ServiceUser;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerDatetime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerDatetime() {
            // results[0] is the return value. The cast throws if the response holds a different
            // type.
            object[] results = this.Invoke("GetServerDatetime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
    }
}
