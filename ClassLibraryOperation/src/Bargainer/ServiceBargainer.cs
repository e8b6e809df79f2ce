#pragma warning disable 1591

namespace ClassLibraryOperation.Bargainer {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceBargainerSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceBargainer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceBargainer() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Bargainer_ServiceBargainer;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveBargainer(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("ActiveBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerCanBeDeleted", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerCanBeDeleted(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("BargainerCanBeDeleted", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerExist(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("BargainerExist", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerNameState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BargainerNameState(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("BargainerNameState", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerState(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("BargainerState", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBargainerInfo(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteOnlineBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage) {
            object[] results = this.Invoke("DeleteOnlineBargainerInfo", new object[] {
                        UserInfoString,
                        bargainer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteOtherBargainerInfo(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllBargainerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllBargainerList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetAllBargainerList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBargainerBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBargainerBalance(string UserInfoString, string bargainerName, ref decimal balance, ref string errorMessage) {
            object[] results = this.Invoke("GetBargainerBalance", new object[] {
                        UserInfoString,
                        bargainerName,
                        balance,
                        errorMessage});
            balance = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBuyerNameList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBuyerNameList(string UserInfoString, string LoadMode, ref string errorMessage) {
            object[] results = this.Invoke("GetBuyerNameList", new object[] {
                        UserInfoString,
                        LoadMode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomLargess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomLargess(string UserInfoString, string CustomName, System.DateTime DateFrom, System.DateTime DateTo, ref string errorMessage) {
            object[] results = this.Invoke("GetCustomLargess", new object[] {
                        UserInfoString,
                        CustomName,
                        DateFrom,
                        DateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomTotalMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetCustomTotalMoney(string UserInfoString, string CustomName, System.DateTime DateFrom, System.DateTime DateTo, ref string errorMessage) {
            object[] results = this.Invoke("GetCustomTotalMoney", new object[] {
                        UserInfoString,
                        CustomName,
                        DateFrom,
                        DateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewMemberID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewMemberID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetNewMemberID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOnlineBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage) {
            object[] results = this.Invoke("GetOnlineBargainerInfo", new object[] {
                        UserInfoString,
                        bargainer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOtherBargainerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOtherBargainerList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetOtherBargainerList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitBLMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitBLMoney(string UserInfoString, string MoneyBargainerName, decimal InitMoney, ref string errorMessage) {
            object[] results = this.Invoke("InitBLMoney", new object[] {
                        UserInfoString,
                        MoneyBargainerName,
                        InitMoney,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitDueMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitDueMoney(string UserInfoString, string VendorName, decimal InitMoney, ref string errorMessage) {
            object[] results = this.Invoke("InitDueMoney", new object[] {
                        UserInfoString,
                        VendorName,
                        InitMoney,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitReceivableMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitReceivableMoney(string UserInfoString, string BuyerName, decimal InitMoney, ref string errorMessage) {
            object[] results = this.Invoke("InitReceivableMoney", new object[] {
                        UserInfoString,
                        BuyerName,
                        InitMoney,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDueMoney,
                        IsDueMerchandise,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string errorMessage) {
            object[] results = this.Invoke("InsertOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Email,
                        MSN,
                        QQ,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        AidCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValueBargainerNameInOnlineInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValueBargainerNameInOnlineInfo(string UserInfoString, string bargainerName, ref string errorMessage) {
            object[] results = this.Invoke("IsValueBargainerNameInOnlineInfo", new object[] {
                        UserInfoString,
                        bargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadCustomPriceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadCustomPriceList(string UserInfoString, string CustomName, string merchandiseID, System.DateTime DateFrom, System.DateTime DateTo, ref string errorMessage) {
            object[] results = this.Invoke("LoadCustomPriceList", new object[] {
                        UserInfoString,
                        CustomName,
                        merchandiseID,
                        DateFrom,
                        DateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OtherBargainerExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OtherBargainerExist(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("OtherBargainerExist", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetBuyer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetBuyer(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("SetBuyer", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDebtMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDebtMerchandise(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("SetDebtMerchandise", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDebtMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDebtMoney(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("SetDebtMoney", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetOnlineQueryInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetOnlineQueryInfo(string UserInfoString, string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string errorMessage) {
            object[] results = this.Invoke("SetOnlineQueryInfo", new object[] {
                        UserInfoString,
                        OperateType,
                        allowToUserOnlineQuery,
                        bargainerName,
                        pwd,
                        allowToQueryPrice,
                        allowToQueryStorage,
                        bargainerType,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetVendor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetVendor(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("SetVendor", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemAutoInsertBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SystemAutoInsertBargainer(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDebtMoney, string IsDebtMerchandise, ref string errorMessage) {
            object[] results = this.Invoke("SystemAutoInsertBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDebtMoney,
                        IsDebtMerchandise,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemAutoInsertOtherBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SystemAutoInsertOtherBargainer(string UserInfoString, string BargainerName, ref string errorMessage) {
            object[] results = this.Invoke("SystemAutoInsertOtherBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdataOnlineBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdataOnlineBargainerName(string UserInfoString, string oldName, string newName, ref string errorMessage) {
            object[] results = this.Invoke("UpdataOnlineBargainerName", new object[] {
                        UserInfoString,
                        oldName,
                        newName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDueMoney,
                        IsDueMerchandise,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerInfoPart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerInfoPart(string UserInfoString, string BargainerName, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBargainerInfoPart", new object[] {
                        UserInfoString,
                        BargainerName,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Phone,
                        Address,
                        PostCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBargainerName", new object[] {
                        UserInfoString,
                        OperatingBargainerName,
                        NewBargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string errorMessage) {
            object[] results = this.Invoke("UpdateOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Email,
                        MSN,
                        QQ,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        AidCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateOtherBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOtherBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string errorMessage) {
            object[] results = this.Invoke("UpdateOtherBargainerName", new object[] {
                        UserInfoString,
                        OperatingBargainerName,
                        NewBargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
