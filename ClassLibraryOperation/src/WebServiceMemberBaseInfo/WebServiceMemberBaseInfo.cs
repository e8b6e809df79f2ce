#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMemberBaseInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberBaseInfoSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberBaseInfo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemberBaseInfo() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemberBaseInfo_WebServiceMemberBaseInfo;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangePassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangePassword(string UserInfoString, string MID, string oldPassword, string newPassword, ref string errorMessage) {
            object[] results = this.Invoke("ChangePassword", new object[] {
                        UserInfoString,
                        MID,
                        oldPassword,
                        newPassword,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearIntegralAndMoneyBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearIntegralAndMoneyBalance(string UserInfoString, string memberIDString, ref string errorMessage) {
            object[] results = this.Invoke("ClearIntegralAndMoneyBalance", new object[] {
                        UserInfoString,
                        memberIDString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearPassword(string UserInfoString, string MID, ref string errorMessage) {
            object[] results = this.Invoke("ClearPassword", new object[] {
                        UserInfoString,
                        MID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteIntegral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteIntegral(string UserInfoString, string MID, string OperationCategory, string BillID, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("DeleteIntegral", new object[] {
                        UserInfoString,
                        MID,
                        OperationCategory,
                        BillID,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberBaseInfo(string UserInfoString, string ShortName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemberBaseInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FindMember", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindMember(string UserInfoString, string keyword, ref string errorMessage) {
            object[] results = this.Invoke("FindMember", new object[] {
                        UserInfoString,
                        keyword,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberBaseInfo(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberBaseInfo", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralBook(string UserInfoString, string MemberID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralBook", new object[] {
                        UserInfoString,
                        MemberID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMemberIntegralInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal TotalIntegral, ref decimal UsageIntegral, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralInfo", new object[] {
                        UserInfoString,
                        MemberID,
                        MemberName,
                        MemberLevel,
                        TotalIntegral,
                        UsageIntegral,
                        errorMessage});
            MemberName = ((string)(results[1]));
            MemberLevel = ((string)(results[2]));
            TotalIntegral = ((decimal)(results[3]));
            UsageIntegral = ((decimal)(results[4]));
            errorMessage = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralRule(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralRule", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMemberPassword(string UserInfoString, string memberID, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPassword", new object[] {
                        UserInfoString,
                        memberID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPrepaidInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMemberPrepaidInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal prepaidBalance, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPrepaidInfo", new object[] {
                        UserInfoString,
                        MemberID,
                        MemberName,
                        MemberLevel,
                        prepaidBalance,
                        errorMessage});
            MemberName = ((string)(results[1]));
            MemberLevel = ((string)(results[2]));
            prepaidBalance = ((decimal)(results[3]));
            errorMessage = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertIntegral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertIntegral(string UserInfoString, string MID, System.DateTime BillDate, string OperationCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("InsertIntegral", new object[] {
                        UserInfoString,
                        MID,
                        BillDate,
                        OperationCategory,
                        BillID,
                        Abstract,
                        IncreaseTotalIntegral,
                        DecreaseTotalIntegral,
                        IncreaseUsageIntegral,
                        DecreaseUsageIntegral,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemberBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, System.DateTime JoinDate, System.DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, int TotalIntegral, int UsageIntegral, string MemberLevel, string Memo, string aidCode, string Valid, System.DateTime validDate, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemberBaseInfo", new object[] {
                        UserInfoString,
                        MID,
                        MemberName,
                        Password,
                        ID,
                        Sex,
                        Title,
                        JoinDate,
                        Birthday,
                        Email,
                        QQ,
                        MSN,
                        Tel,
                        MobTel,
                        PostCode,
                        Address,
                        TotalIntegral,
                        UsageIntegral,
                        MemberLevel,
                        Memo,
                        aidCode,
                        Valid,
                        validDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IntegralItemExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IntegralItemExist(string UserInfoString, string OperationCategory, string BillID, ref string MID, ref string errorMessage) {
            object[] results = this.Invoke("IntegralItemExist", new object[] {
                        UserInfoString,
                        OperationCategory,
                        BillID,
                        MID,
                        errorMessage});
            MID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValidAndActiveMID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidAndActiveMID(string UserInfoString, string MID, ref string errorMessage) {
            object[] results = this.Invoke("IsValidAndActiveMID", new object[] {
                        UserInfoString,
                        MID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValidMID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidMID(string UserInfoString, string MID, ref string errorMessage) {
            object[] results = this.Invoke("IsValidMID", new object[] {
                        UserInfoString,
                        MID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadSelectedMemberState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadSelectedMemberState(string UserInfoString, ref string oneMenberOnlineInfo, ref bool IsAllow, ref bool IsForbid, string memberID, ref string errorMessage) {
            object[] results = this.Invoke("LoadSelectedMemberState", new object[] {
                        UserInfoString,
                        oneMenberOnlineInfo,
                        IsAllow,
                        IsForbid,
                        memberID,
                        errorMessage});
            oneMenberOnlineInfo = ((string)(results[1]));
            IsAllow = ((bool)(results[2]));
            IsForbid = ((bool)(results[3]));
            errorMessage = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberIDExistInNetwork", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberIDExistInNetwork(string UserInfoString, string memberID, ref string errorMessage) {
            object[] results = this.Invoke("MemberIDExistInNetwork", new object[] {
                        UserInfoString,
                        memberID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberIDUsed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberIDUsed(string UserInfoString, string MemberID, ref string errorMessage) {
            object[] results = this.Invoke("MemberIDUsed", new object[] {
                        UserInfoString,
                        MemberID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberValidAddDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberValidAddDays(string UserInfoString, string memberIDString, int addDays, ref string errorMessage) {
            object[] results = this.Invoke("MemberValidAddDays", new object[] {
                        UserInfoString,
                        memberIDString,
                        addDays,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResetAllMemberLevel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ResetAllMemberLevel(string UserInfoString, string gradeMode, ref string errorMessage) {
            object[] results = this.Invoke("ResetAllMemberLevel", new object[] {
                        UserInfoString,
                        gradeMode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMemberValidDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetMemberValidDate(string UserInfoString, string memberIDString, System.DateTime validDate, ref string errorMessage) {
            object[] results = this.Invoke("SetMemberValidDate", new object[] {
                        UserInfoString,
                        memberIDString,
                        validDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateIntegral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntegral(string UserInfoString, string MID, string OldMID, System.DateTime BillDate, string OperationCategory, string OldCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string errorMessage) {
            object[] results = this.Invoke("UpdateIntegral", new object[] {
                        UserInfoString,
                        MID,
                        OldMID,
                        BillDate,
                        OperationCategory,
                        OldCategory,
                        BillID,
                        Abstract,
                        IncreaseTotalIntegral,
                        DecreaseTotalIntegral,
                        IncreaseUsageIntegral,
                        DecreaseUsageIntegral,
                        AutoGrade,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateIntegralRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntegralRule(string UserInfoString, string IntegralMode, System.DateTime StartDate, string AutoGrade, decimal IntegralRate, string FunctionState, ref string errorMessage) {
            object[] results = this.Invoke("UpdateIntegralRule", new object[] {
                        UserInfoString,
                        IntegralMode,
                        StartDate,
                        AutoGrade,
                        IntegralRate,
                        FunctionState,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, System.DateTime JoinDate, System.DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, string MemberLevel, string Memo, string aidCode, System.DateTime validDate, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberBaseInfo", new object[] {
                        UserInfoString,
                        MID,
                        MemberName,
                        Password,
                        ID,
                        Sex,
                        Title,
                        JoinDate,
                        Birthday,
                        Email,
                        QQ,
                        MSN,
                        Tel,
                        MobTel,
                        PostCode,
                        Address,
                        MemberLevel,
                        Memo,
                        aidCode,
                        validDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberID(string UserInfoString, string OldMemberID, string NewMemberID, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberID", new object[] {
                        UserInfoString,
                        OldMemberID,
                        NewMemberID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberLevel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberLevel(string UserInfoString, string MID, string MemberLevel, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemberLevel", new object[] {
                        UserInfoString,
                        MID,
                        MemberLevel,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
