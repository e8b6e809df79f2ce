#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMemberIntegralPresent {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberIntegralPresentSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberIntegralPresent : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemberIntegralPresent() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemberIntegralPresent_WebServiceMemberIntegralPresent;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberIntegralPresent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberIntegralPresent(string UserInfoString, string MemberIntegralPresentID, string MemberID, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemberIntegralPresent", new object[] {
                        UserInfoString,
                        MemberIntegralPresentID,
                        MemberID,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralPresentList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralPresentList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralPresentList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemberIntegralPresentBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemberIntegralPresentBaseInfo(string UserInfoString, string MemberIntegralPresentID, System.DateTime MemberIntegralPresentDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemberIntegralPresentBaseInfo", new object[] {
                        UserInfoString,
                        MemberIntegralPresentID,
                        MemberIntegralPresentDate,
                        MemberID,
                        Integral,
                        Staff,
                        Memo,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberIntegralPresentIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberIntegralPresentIDExist(string UserInfoString, string MemberIntegralPresentID, ref string errorMessage) {
            object[] results = this.Invoke("MemberIntegralPresentIDExist", new object[] {
                        UserInfoString,
                        MemberIntegralPresentID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewMemberIntegralPresentID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewMemberIntegralPresentID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewMemberIntegralPresentID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberIntegralPresentBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberIntegralPresentBaseInfo(string UserInfoString, string MemberIntegralPresentID, System.DateTime MemberIntegralPresentDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberIntegralPresentBaseInfo", new object[] {
                        UserInfoString,
                        MemberIntegralPresentID,
                        MemberIntegralPresentDate,
                        MemberID,
                        OldMemberID,
                        Integral,
                        Staff,
                        Memo,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
