#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceBadDuePayout {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceBadDuePayoutSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceBadDuePayout : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceBadDuePayout() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceBadDuePayout_WebServiceBadDuePayout;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BadDuePayoutIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BadDuePayoutIDExist(string UserInfoString, string BadPayoutID, ref string errorMessage) {
            object[] results = this.Invoke("BadDuePayoutIDExist", new object[] {
                        UserInfoString,
                        BadPayoutID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBadDuePayout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBadDuePayout(string UserInfoString, string BadDuePayoutID, string VendorTemp, decimal MoneyTemp, ref string errorMessage) {
            object[] results = this.Invoke("DeleteBadDuePayout", new object[] {
                        UserInfoString,
                        BadDuePayoutID,
                        VendorTemp,
                        MoneyTemp,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadDuePayoutBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadDuePayoutBalanceList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetBadDuePayoutBalanceList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadDuePayoutBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadDuePayoutBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBadDuePayoutBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBadDuePayoutList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBadDuePayoutList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBadDuePayoutList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBadDuePayoutBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBadDuePayoutBaseInfo(string UserInfoString, string BadPayoutID, System.DateTime BadPayoutDate, string Vendor, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("InsertBadDuePayoutBaseInfo", new object[] {
                        UserInfoString,
                        BadPayoutID,
                        BadPayoutDate,
                        Vendor,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewBadDuePayoutID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewBadDuePayoutID(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("NewBadDuePayoutID", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBadDuePayoutBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBadDuePayoutBaseInfo(string UserInfoString, string BadPayoutID, System.DateTime BadPayoutDate, string Vendor, decimal Money, string Abstract, string Staff, ref string errorMessage) {
            object[] results = this.Invoke("UpdateBadDuePayoutBaseInfo", new object[] {
                        UserInfoString,
                        BadPayoutID,
                        BadPayoutDate,
                        Vendor,
                        Money,
                        Abstract,
                        Staff,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
