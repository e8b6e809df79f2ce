#pragma warning disable 1591

namespace ClassLibraryOperation.PayoutCateogry {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicePayoutCategorySoap", Namespace="http://tempuri.org/")]
    public partial class ServicePayoutCategory : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServicePayoutCategory() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_PayoutCateogry_ServicePayoutCategory;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllowDeletePayoutCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowDeletePayoutCategory(string UserInfoString, string PayoutCategoryName, ref string errorMessage) {
            object[] results = this.Invoke("AllowDeletePayoutCategory", new object[] {
                        UserInfoString,
                        PayoutCategoryName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePayoutInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePayoutInfo(string UserInfoString, string PayoutName, ref string errorMessage) {
            object[] results = this.Invoke("DeletePayoutInfo", new object[] {
                        UserInfoString,
                        PayoutName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPayoutList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPayoutList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPayoutList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPayoutInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPayoutInfo(string UserInfoString, string PayoutName, string SummaryCategory, string Enable, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertPayoutInfo", new object[] {
                        UserInfoString,
                        PayoutName,
                        SummaryCategory,
                        Enable,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePayoutInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePayoutInfo(string UserInfoString, string PayoutName, string SummaryCategory, string Enable, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePayoutInfo", new object[] {
                        UserInfoString,
                        PayoutName,
                        SummaryCategory,
                        Enable,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
