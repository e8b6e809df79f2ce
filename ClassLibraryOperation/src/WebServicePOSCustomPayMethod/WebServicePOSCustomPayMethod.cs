#pragma warning disable 1591

namespace ClassLibraryOperation.WebServicePOSCustomPayMethod {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServicePOSCustomPayMethodSoap", Namespace="http://tempuri.org/")]
    public partial class WebServicePOSCustomPayMethod : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServicePOSCustomPayMethod() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServicePOSCustomPayMethod_WebServicePOSCustomPayMethod;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllowDeletePOSPayMethodCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowDeletePOSPayMethodCategory(string UserInfoString, string POSCustomPayMethodName, ref string errorMessage) {
            object[] results = this.Invoke("AllowDeletePOSPayMethodCategory", new object[] {
                        UserInfoString,
                        POSCustomPayMethodName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePOSPayMethodInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePOSPayMethodInfo(string UserInfoString, string PayMethodName, ref string errorMessage) {
            object[] results = this.Invoke("DeletePOSPayMethodInfo", new object[] {
                        UserInfoString,
                        PayMethodName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSPayMethodList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSPayMethodList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSPayMethodList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPOSPayMethodInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPOSPayMethodInfo(string UserInfoString, string PayMethodName, string AccountName, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertPOSPayMethodInfo", new object[] {
                        UserInfoString,
                        PayMethodName,
                        AccountName,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePOSPayMethodInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePOSPayMethodInfo(string UserInfoString, string PayMethodName, string SummaryCategory, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePOSPayMethodInfo", new object[] {
                        UserInfoString,
                        PayMethodName,
                        SummaryCategory,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
