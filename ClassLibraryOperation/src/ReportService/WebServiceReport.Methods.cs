#pragma warning disable 1591

namespace ClassLibraryOperation.ReportService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutAllDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutAllDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutAllDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutAllDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutAllDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutAllDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutAllSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutAllSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutAllSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyYSYFDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyYSYFDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyYSYFDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyYSYFDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyYSYFDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyYSYFDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyYSYFSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyYSYFSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyYSYFSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyZJCJDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyZJCJDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyZJCJDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyZJCJDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyZJCJDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyZJCJDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountDuePayoutOnlyZJCJSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountDuePayoutOnlyZJCJSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountDuePayoutOnlyZJCJSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableAllDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableAllDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableAllDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableAllDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableAllDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableAllDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableAllSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableAllSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableAllSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutAllBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutAllBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutAllBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutAllDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutAllDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutAllDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutAllSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutAllSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutAllSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyYSYFBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyYSYFBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyYSYFBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyYSYFDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyYSYFDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyYSYFDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyYSYFSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyYSYFSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyYSYFSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyZJCJBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyZJCJBook(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyZJCJBook", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyZJCJDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyZJCJDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyZJCJDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableDuePayoutOnlyZJCJSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableDuePayoutOnlyZJCJSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableDuePayoutOnlyZJCJSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyYSYFDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyYSYFDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyYSYFDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyYSYFDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyYSYFDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyYSYFDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyYSYFSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyYSYFSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyYSYFSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyZJCJDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyZJCJDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyZJCJDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyZJCJDetailWithMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyZJCJDetailWithMerchandise(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyZJCJDetailWithMerchandise", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountReceivableOnlyZJCJSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountReceivableOnlyZJCJSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetAccountReceivableOnlyZJCJSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmortizeDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAmortizeDetailList(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetAmortizeDetailList", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBHDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBHDByID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetBHDByID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBusinessFlow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBusinessFlow(string UserInfoString, string Bargainer, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetBusinessFlow", new object[] {
                        UserInfoString,
                        Bargainer,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCapitalAccountDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalAccountDetail(string UserInfoString, string AccountName, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCapitalAccountDetail", new object[] {
                        UserInfoString,
                        AccountName,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCapitalAccountSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalAccountSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCapitalAccountSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCapitalFlowSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalFlowSummary(string UserInfoString, string AccountName, System.DateTime BeginDate, System.DateTime EndDate, ref decimal BeginMoney, ref decimal EndMoney, ref string errorMessage) {
            object[] results = this.Invoke("GetCapitalFlowSummary", new object[] {
                        UserInfoString,
                        AccountName,
                        BeginDate,
                        EndDate,
                        BeginMoney,
                        EndMoney,
                        errorMessage});
            BeginMoney = ((decimal)(results[1]));
            EndMoney = ((decimal)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCapitalProfitSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalProfitSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCapitalProfitSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCFByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCFByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetCFByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomerList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetCustomerList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomerSaleAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomerSaleAnalysis(string UserInfoString, string customerName, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetCustomerSaleAnalysis", new object[] {
                        UserInfoString,
                        customerName,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDBDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDBDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetDBDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeductIntegralBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDeductIntegralBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetDeductIntegralBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiaoboByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDiaoboByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetDiaoboByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFKDBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFKDBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetFKDBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGoodsList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGoodsList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetGoodsList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIncomeExpendFlowSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIncomeExpendFlowSummary(string UserInfoString, string AccountName, System.DateTime BeginDate, System.DateTime EndDate, string Category, string FirstCategory, string SecondCategory, ref string errorMessage) {
            object[] results = this.Invoke("GetIncomeExpendFlowSummary", new object[] {
                        UserInfoString,
                        AccountName,
                        BeginDate,
                        EndDate,
                        Category,
                        FirstCategory,
                        SecondCategory,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetJHDBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetJHDBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetJHDBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetJHDDBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetJHDDBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetJHDDBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLYDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLYDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetLYDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManageYSKSKDInfoBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManageYSKSKDInfoBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetManageYSKSKDInfoBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberCZBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberCZBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberCZBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberCZBillPOSBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberCZBillPOSBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberCZBillPOSBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralDetail(string UserInfoString, string MemberID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralDetail", new object[] {
                        UserInfoString,
                        MemberID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberIntegralSum", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberIntegralSum(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberIntegralSum", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPrepaidDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPrepaidDetail(string UserInfoString, string MemberID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPrepaidDetail", new object[] {
                        UserInfoString,
                        MemberID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPrepaidSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPrepaidSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPrepaidSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPresentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPresentDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMemberPresentDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseSaleAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseSaleAnalysis(string UserInfoString, string merchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseSaleAnalysis", new object[] {
                        UserInfoString,
                        merchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorageAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorageAlert(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorageAlert", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorageDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime dateFrom, System.DateTime dateTo, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorageDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        dateFrom,
                        dateTo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorageSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorageSummary(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorageSummary", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyBadBillByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMoneyBadBillByID(string UserInfoString, string BillID, string BusinessType, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyBadBillByID", new object[] {
                        UserInfoString,
                        BillID,
                        BusinessType,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMoneyJRHUJCHRD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMoneyJRHUJCHRD(string UserInfoString, string BillID, string businessType, ref string errorMessage) {
            object[] results = this.Invoke("GetMoneyJRHUJCHRD", new object[] {
                        UserInfoString,
                        BillID,
                        businessType,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNoPayMoneySale", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNoPayMoneySale(System.DateTime BeginDate, System.DateTime EndDate, string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetNoPayMoneySale", new object[] {
                        BeginDate,
                        EndDate,
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOtherStorageList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOtherStorageList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string AnalyseName, ref string errorMessage) {
            object[] results = this.Invoke("GetOtherStorageList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        AnalyseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetPALByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALByIDLQP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALByIDLQP(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetPALByIDLQP", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPALDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPALSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPALSummary(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPALSummary", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPDDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPDDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetPDDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSCustomerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSCustomerList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSCustomerList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSDayBusinessDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSDayBusinessDetail(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSDayBusinessDetail", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSDayBusinessSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSDayBusinessSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSDayBusinessSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSGoodsList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSGoodsList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSGoodsList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleDetailByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleDetailByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleDetailByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleDetailInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleDetailInfo(string UserInfoString, string POSID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleDetailInfo", new object[] {
                        UserInfoString,
                        POSID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleDiscount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleDiscount(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleDiscount", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleList(System.DateTime BeginDate, System.DateTime EndDate, string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleList", new object[] {
                        BeginDate,
                        EndDate,
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleNoPay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleNoPay(System.DateTime BeginDate, System.DateTime EndDate, string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleNoPay", new object[] {
                        BeginDate,
                        EndDate,
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleProfit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleProfit(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleProfit", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSaleYearReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSaleYearReport(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetPOSSaleYearReport", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPresentBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPresentBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetPresentBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPresentIntegralBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPresentIntegralBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetPresentIntegralBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRedeployDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRedeployDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetRedeployDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRedeploySummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRedeploySummary(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetRedeploySummary", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleBillBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleBillBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleBillBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleCustomerDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleCustomerDetail(string UserInfoString, string Customer, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleCustomerDetail", new object[] {
                        UserInfoString,
                        Customer,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleCustomerSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleCustomerSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleCustomerSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleList(System.DateTime BeginDate, System.DateTime EndDate, string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleList", new object[] {
                        BeginDate,
                        EndDate,
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleNoPay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleNoPay(System.DateTime BeginDate, System.DateTime EndDate, string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleNoPay", new object[] {
                        BeginDate,
                        EndDate,
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSalePOSOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSalePOSOrder(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSalePOSOrder", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleProfit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleProfit(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleProfit", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleProfitDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleProfitDetail(string UserInfoString, string paraType, string paraValue, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleProfitDetail", new object[] {
                        UserInfoString,
                        paraType,
                        paraValue,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleProfitDetailByWarehouse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleProfitDetailByWarehouse(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleProfitDetailByWarehouse", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleProfitSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleProfitSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string strType, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleProfitSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        strType,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleTypeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleTypeList(string UserInfoString, int TypeGrade, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleTypeList", new object[] {
                        UserInfoString,
                        TypeGrade,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleWarehouseDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleWarehouseDetail(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleWarehouseDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleWarehouseSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleWarehouseSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleWarehouseSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleYearReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleYearReport(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleYearReport", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleYearSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleYearSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetSaleYearSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSPHCDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSPHCDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetSPHCDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSPHRDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSPHRDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetSPHRDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSPJCDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSPJCDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetSPJCDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSPJRDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSPJRDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetSPJRDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffAchievementDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffAchievementDetail(string UserInfoString, string StaffName, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStaffAchievementDetail", new object[] {
                        UserInfoString,
                        StaffName,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffAchievementSummay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffAchievementSummay(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStaffAchievementSummay", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockBargainerDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockBargainerDetail(string UserInfoString, string Vendor, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockBargainerDetail", new object[] {
                        UserInfoString,
                        Vendor,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockBargainerSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockBargainerSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockBargainerSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockDetailByStaffName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockDetailByStaffName(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string StaffName, ref string errorMessage) {
            object[] results = this.Invoke("GetStockDetailByStaffName", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        StaffName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockDetailList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockDetailList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockDetailListByGoodsName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockDetailListByGoodsName(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string MerchanidseID, ref string errorMessage) {
            object[] results = this.Invoke("GetStockDetailListByGoodsName", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        MerchanidseID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockDetailListByType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockDetailListByType(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Type, ref string errorMessage) {
            object[] results = this.Invoke("GetStockDetailListByType", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Type,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockgoodsDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockgoodsDetailList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockgoodsDetailList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockStaffDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockStaffDetail(string UserInfoString, string Staff, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockStaffDetail", new object[] {
                        UserInfoString,
                        Staff,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockStaffList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockStaffList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockStaffList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockStaffSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockStaffSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockStaffSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockTypeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockTypeList(string UserInfoString, int TypeGrade, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockTypeList", new object[] {
                        UserInfoString,
                        TypeGrade,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockYearReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockYearReport(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockYearReport", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockYearSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockYearSummary(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStockYearSummary", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageBalance(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageBalance", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageBalanceByWareHouse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageBalanceByWareHouse(string UserInfoString, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageBalanceByWareHouse", new object[] {
                        UserInfoString,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageBeginList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageBeginList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageBeginList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageChangeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageChangeList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageChangeList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageChangeSum", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageChangeSum(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageChangeSum", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageChangeWithNameList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageChangeWithNameList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageChangeWithNameList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageEndList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageEndList(string UserInfoString, System.DateTime BeginDate, System.DateTime EndDate, string Warehouse, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageEndList", new object[] {
                        UserInfoString,
                        BeginDate,
                        EndDate,
                        Warehouse,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageSummary(string UserInfoString, string MerchandiseTypeID, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageSummary", new object[] {
                        UserInfoString,
                        MerchandiseTypeID,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStorageTypeSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStorageTypeSummary(string UserInfoString, int TypeGrade, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetStorageTypeSummary", new object[] {
                        UserInfoString,
                        TypeGrade,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTransformDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTransformDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetTransformDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTransformSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTransformSummary(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetTransformSummary", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTXFKDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTXFKDByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetTXFKDByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsageDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsageDetail(string UserInfoString, string Warehouse, string MerchandiseID, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetUsageDetail", new object[] {
                        UserInfoString,
                        Warehouse,
                        MerchandiseID,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsageSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsageSummary(string UserInfoString, string Warehouse, System.DateTime BeginDate, System.DateTime EndDate, ref string errorMessage) {
            object[] results = this.Invoke("GetUsageSummary", new object[] {
                        UserInfoString,
                        Warehouse,
                        BeginDate,
                        EndDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetXSDDBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetXSDDBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetXSDDBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetYBFKDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetYBFKDByID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetYBFKDByID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetYBSKDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetYBSKDByID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetYBSKDByID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetYSKSKDInfoBYID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetYSKSKDInfoBYID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetYSKSKDInfoBYID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetZHByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetZHByID(string UserInfoString, string ID, ref string errorMessage) {
            object[] results = this.Invoke("GetZHByID", new object[] {
                        UserInfoString,
                        ID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetZZDByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetZZDByID(string UserInfoString, string BillID, ref string errorMessage) {
            object[] results = this.Invoke("GetZZDByID", new object[] {
                        UserInfoString,
                        BillID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
