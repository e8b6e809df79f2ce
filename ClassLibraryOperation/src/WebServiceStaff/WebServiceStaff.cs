#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceStaff {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceStaffSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceStaff : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceStaff() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceStaff_WebServiceStaff;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveStaff(string UserInfoString, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("ActiveStaff", new object[] {
                        UserInfoString,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangeStaffPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeStaffPassword(string UserInfoString, string NewPassword, ref string errorMessage) {
            object[] results = this.Invoke("ChangeStaffPassword", new object[] {
                        UserInfoString,
                        NewPassword,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteStaffInfo(string UserInfoString, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteStaffInfo", new object[] {
                        UserInfoString,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllSecurityQuestion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllSecurityQuestion(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetAllSecurityQuestion", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetStaffList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffsPermissionList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffsPermissionList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetStaffsPermissionList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertStaffInfo(string UserInfoString, string StaffName, string LoginName, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string Post, string Id, string Sex, System.DateTime Birthday, string Address, string Tel, string IsPost, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string errorMessage) {
            object[] results = this.Invoke("InsertStaffInfo", new object[] {
                        UserInfoString,
                        StaffName,
                        LoginName,
                        Pwd,
                        modifyPermission,
                        selectStaffPermission,
                        modifyDatePermission,
                        accessOtherStaffDataPermission,
                        viewCost,
                        Post,
                        Id,
                        Sex,
                        Birthday,
                        Address,
                        Tel,
                        IsPost,
                        Memo,
                        IsMessageConfirm,
                        SecurityQuestion,
                        SecurityAnswer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSystemAutoStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSystemAutoStaff(string UserInfoString, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("InsertSystemAutoStaff", new object[] {
                        UserInfoString,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginNameExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoginNameExist(string UserInfoString, string LoginName, ref string errorMessage) {
            object[] results = this.Invoke("LoginNameExist", new object[] {
                        UserInfoString,
                        LoginName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSalesList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetSalesList(string UserInfoString, string salesList, ref string errorMessage) {
            object[] results = this.Invoke("SetSalesList", new object[] {
                        UserInfoString,
                        salesList,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StaffNameExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StaffNameExist(string UserInfoString, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("StaffNameExist", new object[] {
                        UserInfoString,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLoginName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLoginName(string UserInfoString, string StaffName, string NewLoginName, ref string errorMessage) {
            object[] results = this.Invoke("UpdateLoginName", new object[] {
                        UserInfoString,
                        StaffName,
                        NewLoginName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffInfo(string UserInfoString, string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string ID, string Sex, System.DateTime Birthday, string Position, string Address, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string errorMessage) {
            object[] results = this.Invoke("UpdateStaffInfo", new object[] {
                        UserInfoString,
                        OldStaffName,
                        StaffName,
                        LoginName,
                        TelNo,
                        Pwd,
                        modifyPermission,
                        selectStaffPermission,
                        modifyDatePermission,
                        accessOtherStaffDataPermission,
                        viewCost,
                        ID,
                        Sex,
                        Birthday,
                        Position,
                        Address,
                        Memo,
                        IsMessageConfirm,
                        SecurityQuestion,
                        SecurityAnswer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffName(string UserInfoString, string StaffName, string NewStaffName, ref string errorMessage) {
            object[] results = this.Invoke("UpdateStaffName", new object[] {
                        UserInfoString,
                        StaffName,
                        NewStaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffPermissionList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffPermissionList(string UserInfoString, string StaffName, string LoginName, string functionList, ref string errorMessage) {
            object[] results = this.Invoke("UpdateStaffPermissionList", new object[] {
                        UserInfoString,
                        StaffName,
                        LoginName,
                        functionList,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffSecurityInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffSecurityInfo(string UserInfoString, string question, string answer, ref string errorMessage) {
            object[] results = this.Invoke("UpdateStaffSecurityInfo", new object[] {
                        UserInfoString,
                        question,
                        answer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
