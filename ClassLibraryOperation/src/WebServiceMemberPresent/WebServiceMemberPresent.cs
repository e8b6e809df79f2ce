#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMemberPresent {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberPresentSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberPresent : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemberPresent() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemberPresent_WebServiceMemberPresent;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberPresent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberPresent(string UserInfoString, string MemberPresentID, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemberPresent", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberPresentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemberPresentDetail", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        Number,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPresentAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPresentAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPresentAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPresentDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPresentDetailList(string UserInfoString, string MemberPresentID, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPresentDetailList", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPresentList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPresentList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPresentList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemberPresentBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemberPresentBaseInfo(string UserInfoString, string MemberPresentID, System.DateTime MemberPresentDate, string Warehouse, string MemberID, string MemberName, decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemberPresentBaseInfo", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        MemberPresentDate,
                        Warehouse,
                        MemberID,
                        MemberName,
                        UseIntegral,
                        Staff,
                        Memo,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemberPresentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, string merchandiseID, string MerchandiseName, string Unit, decimal UseIntegralPrice, decimal Amount, decimal TotalIntegral, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemberPresentDetail", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        Number,
                        merchandiseID,
                        MerchandiseName,
                        Unit,
                        UseIntegralPrice,
                        Amount,
                        TotalIntegral,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberPresentIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberPresentIDExist(string UserInfoString, string MemberPresentID, ref string errorMessage) {
            object[] results = this.Invoke("MemberPresentIDExist", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewMemberPresentID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewMemberPresentID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewMemberPresentID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberPresentBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberPresentBaseInfo(string UserInfoString, string MemberPresentID, System.DateTime MemberPresentDate, string Warehouse, string MemberID, string MemberName, decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberPresentBaseInfo", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        MemberPresentDate,
                        Warehouse,
                        MemberID,
                        MemberName,
                        UseIntegral,
                        Staff,
                        Memo,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberPresentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberPresentDetail(string UserInfoString, string MemberPresentID, int Number, string merchandiseID, string MerchandiseName, string Unit, decimal UseIntegralPrice, decimal Amount, decimal TotalIntegral, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberPresentDetail", new object[] {
                        UserInfoString,
                        MemberPresentID,
                        Number,
                        merchandiseID,
                        MerchandiseName,
                        Unit,
                        UseIntegralPrice,
                        Amount,
                        TotalIntegral,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
