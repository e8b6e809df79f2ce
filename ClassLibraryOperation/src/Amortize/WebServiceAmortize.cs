#pragma warning disable 1591

namespace ClassLibraryOperation.Amortize {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceAmortizeSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceAmortize : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceAmortize() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Amortize_WebServiceAmortize;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AmortizeIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AmortizeIDExist(string UserInfoString, string AmortizeID, ref string errorMessage) {
            object[] results = this.Invoke("AmortizeIDExist", new object[] {
                        UserInfoString,
                        AmortizeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AutoInsertPlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AutoInsertPlan(string UserInfoString, string AmortizeID, System.DateTime BeginDate, decimal Monthes, string Bargainer, string Account, string PayoutCategory, string SummaryCategory, decimal Money, string staff, ref string errorMessage) {
            object[] results = this.Invoke("AutoInsertPlan", new object[] {
                        UserInfoString,
                        AmortizeID,
                        BeginDate,
                        Monthes,
                        Bargainer,
                        Account,
                        PayoutCategory,
                        SummaryCategory,
                        Money,
                        staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAmortize", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAmortize(string UserInfoString, string AmortizeID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteAmortize", new object[] {
                        UserInfoString,
                        AmortizeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAmortizeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAmortizeDetail(string UserInfoString, string PayID, ref string errorMessage) {
            object[] results = this.Invoke("DeleteAmortizeDetail", new object[] {
                        UserInfoString,
                        PayID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmortizeAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAmortizeAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAmortizeAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmortizeDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAmortizeDetailList(string UserInfoString, string AmortizeID, ref string errorMessage) {
            object[] results = this.Invoke("GetAmortizeDetailList", new object[] {
                        UserInfoString,
                        AmortizeID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmortizeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAmortizeList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAmortizeList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertAmortizeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAmortizeBaseInfo(string UserInfoString, string AmortizeID, System.DateTime AmortizeDate, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertAmortizeBaseInfo", new object[] {
                        UserInfoString,
                        AmortizeID,
                        AmortizeDate,
                        Bargainer,
                        PayoutCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertAmortizeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAmortizeDetail(string UserInfoString, ref string PayID, System.DateTime AmortizeDate, string OperationCategory, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertAmortizeDetail", new object[] {
                        UserInfoString,
                        PayID,
                        AmortizeDate,
                        OperationCategory,
                        Bargainer,
                        PayoutCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            PayID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewAmortizeID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewAmortizeID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewAmortizeID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAmortizeBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAmortizeBaseInfo(string UserInfoString, string AmortizeID, System.DateTime AmortizeDate, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateAmortizeBaseInfo", new object[] {
                        UserInfoString,
                        AmortizeID,
                        AmortizeDate,
                        Bargainer,
                        PayoutCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAmortizeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAmortizeDetail(string UserInfoString, string PayID, System.DateTime AmortizeDate, string Bargainer, string OperationCategory, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateAmortizeDetail", new object[] {
                        UserInfoString,
                        PayID,
                        AmortizeDate,
                        Bargainer,
                        OperationCategory,
                        PayoutCategory,
                        SummaryCategory,
                        Money,
                        Abstract,
                        Account,
                        Staff,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
