#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMemberIntegralDeduct {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberIntegralDeductSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberIntegralDeduct : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemberIntegralDeduct() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemberIntegralDeduct_WebServiceMemberIntegralDeduct;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberIntegralDeduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberIntegralDeduct(string UserInfoString, string MemberIntegralDeductID, string MemberID, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemberIntegralDeduct", new object[] {
                        UserInfoString,
                        MemberIntegralDeductID,
                        MemberID,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralDeductList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralDeductList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralDeductList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemberIntegralDeductBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, System.DateTime MemberIntegralDeductDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemberIntegralDeductBaseInfo", new object[] {
                        UserInfoString,
                        MemberIntegralDeductID,
                        MemberIntegralDeductDate,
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberIntegralDeductIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberIntegralDeductIDExist(string UserInfoString, string MemberIntegralDeductID, ref string errorMessage) {
            object[] results = this.Invoke("MemberIntegralDeductIDExist", new object[] {
                        UserInfoString,
                        MemberIntegralDeductID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewMemberIntegralDeductID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewMemberIntegralDeductID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewMemberIntegralDeductID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberIntegralDeductBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, System.DateTime MemberIntegralDeductDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberIntegralDeductBaseInfo", new object[] {
                        UserInfoString,
                        MemberIntegralDeductID,
                        MemberIntegralDeductDate,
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
