/*
 * Forms part of a SOAP client proxy that calls report operations on a remote web service and
 * returns their results as DataSets. It declares a completion event for each report operation;
 * callers subscribe to one before starting the matching asynchronous call, because results reach
 * them only through that event. The synchronous methods send their arguments through Invoke in the
 * order the service expects, then read the DataSet from result slot 0 and the service's updated
 * error message from slot 1. On the asynchronous path, the Async method creates a callback
 * delegate once, caches it in a field and passes it to InvokeAsync. That callback then turns the
 * untyped completion data into typed event arguments and raises the event.
 */
namespace ClassLibraryOperation.ReportService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;

    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetAccountReceivableAllSummayCompletedEventHandler GetAccountReceivableAllSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFSummayCompletedEventHandler GetAccountReceivableOnlyYSYFSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJSummayCompletedEventHandler GetAccountReceivableOnlyZJCJSummayCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllSummaryCompletedEventHandler GetAccountDuePayoutAllSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFSummaryCompletedEventHandler GetAccountDuePayoutOnlyYSYFSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJSummaryCompletedEventHandler GetAccountDuePayoutOnlyZJCJSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDetailCompletedEventHandler GetAccountReceivableDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableAllDetailCompletedEventHandler GetAccountReceivableAllDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFDetailCompletedEventHandler GetAccountReceivableOnlyYSYFDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJDetailCompletedEventHandler GetAccountReceivableOnlyZJCJDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllDetailCompletedEventHandler GetAccountDuePayoutAllDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFDetailCompletedEventHandler GetAccountDuePayoutOnlyYSYFDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJDetailCompletedEventHandler GetAccountDuePayoutOnlyZJCJDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableAllDetailWithMerchandiseCompletedEventHandler GetAccountReceivableAllDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventHandler GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventHandler GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutAllDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutAllSummayCompletedEventHandler GetAccountReceivableDuePayoutAllSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyYSYFSummayCompletedEventHandler GetAccountReceivableDuePayoutOnlyYSYFSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyZJCJSummayCompletedEventHandler GetAccountReceivableDuePayoutOnlyZJCJSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutAllDetailCompletedEventHandler GetAccountReceivableDuePayoutAllDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyYSYFDetailCompletedEventHandler GetAccountReceivableDuePayoutOnlyYSYFDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyZJCJDetailCompletedEventHandler GetAccountReceivableDuePayoutOnlyZJCJDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutAllBookCompletedEventHandler GetAccountReceivableDuePayoutAllBookCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyYSYFBookCompletedEventHandler GetAccountReceivableDuePayoutOnlyYSYFBookCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDuePayoutOnlyZJCJBookCompletedEventHandler GetAccountReceivableDuePayoutOnlyZJCJBookCompleted;
        
        /// <remarks/>
        public event GetCapitalFlowSummaryCompletedEventHandler GetCapitalFlowSummaryCompleted;
        
        /// <remarks/>
        public event GetCapitalProfitSummaryCompletedEventHandler GetCapitalProfitSummaryCompleted;
        
        /// <remarks/>
        public event GetMerchandiseStorageAlertCompletedEventHandler GetMerchandiseStorageAlertCompleted;
        
        /// <remarks/>
        public event GetIncomeExpendFlowSummaryCompletedEventHandler GetIncomeExpendFlowSummaryCompleted;
        
        /// <remarks/>
        public event GetCapitalAccountSummaryCompletedEventHandler GetCapitalAccountSummaryCompleted;
        
        /// <remarks/>
        public event GetCapitalAccountDetailCompletedEventHandler GetCapitalAccountDetailCompleted;
        
        /// <remarks/>
        public event GetBusinessFlowCompletedEventHandler GetBusinessFlowCompleted;
        
        /// <remarks/>
        public event GetMerchandiseStorageSummaryCompletedEventHandler GetMerchandiseStorageSummaryCompleted;
        
        /// <remarks/>
        public event GetMerchandiseStorageDetailCompletedEventHandler GetMerchandiseStorageDetailCompleted;
        
        /// <remarks/>
        public event GetMemberCZBillBYIDCompletedEventHandler GetMemberCZBillBYIDCompleted;
        
        /// <remarks/>
        public event GetMemberCZBillPOSBYIDCompletedEventHandler GetMemberCZBillPOSBYIDCompleted;
        
        /// <remarks/>
        public event GetStockBargainerSummaryCompletedEventHandler GetStockBargainerSummaryCompleted;
        
        /// <remarks/>
        public event GetStockBargainerDetailCompletedEventHandler GetStockBargainerDetailCompleted;
        
        /// <remarks/>
        public event GetStockStaffSummaryCompletedEventHandler GetStockStaffSummaryCompleted;
        
        /// <remarks/>
        public event GetStockStaffDetailCompletedEventHandler GetStockStaffDetailCompleted;
        
        /// <remarks/>
        public event GetStockYearSummaryCompletedEventHandler GetStockYearSummaryCompleted;
        
        /// <remarks/>
        public event GetSaleCustomerSummaryCompletedEventHandler GetSaleCustomerSummaryCompleted;
        
        /// <remarks/>
        public event GetSaleCustomerDetailCompletedEventHandler GetSaleCustomerDetailCompleted;
        
        /// <remarks/>
        public event GetSaleWarehouseSummaryCompletedEventHandler GetSaleWarehouseSummaryCompleted;
        
        /// <remarks/>
        public event GetSaleWarehouseDetailCompletedEventHandler GetSaleWarehouseDetailCompleted;
        
        /// <remarks/>
        public event GetSaleYearSummaryCompletedEventHandler GetSaleYearSummaryCompleted;
        
        /// <remarks/>
        public event GetSaleProfitDetailCompletedEventHandler GetSaleProfitDetailCompleted;
        
        /// <remarks/>
        public event GetStorageSummaryCompletedEventHandler GetStorageSummaryCompleted;
        
        /// <remarks/>
        public event GetStorageDetailCompletedEventHandler GetStorageDetailCompleted;
        
        /// <remarks/>
        public event GetRedeploySummaryCompletedEventHandler GetRedeploySummaryCompleted;
        
        /// <remarks/>
        public event GetRedeployDetailCompletedEventHandler GetRedeployDetailCompleted;
        
        /// <remarks/>
        public event GetPALSummaryCompletedEventHandler GetPALSummaryCompleted;
        
        /// <remarks/>
        public event GetPALDetailCompletedEventHandler GetPALDetailCompleted;
        
        /// <remarks/>
        public event GetUsageSummaryCompletedEventHandler GetUsageSummaryCompleted;
        
        /// <remarks/>
        public event GetUsageDetailCompletedEventHandler GetUsageDetailCompleted;
        
        /// <remarks/>
        public event GetTransformSummaryCompletedEventHandler GetTransformSummaryCompleted;
        
        /// <remarks/>
        public event GetTransformDetailCompletedEventHandler GetTransformDetailCompleted;
        
        /// <remarks/>
        public event GetMoneyBadBillByIDCompletedEventHandler GetMoneyBadBillByIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStockDetailListByVendor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStockDetailListByVendor(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string VenodrName, ref string errorMessage) {
            // Invoke blocks until the SOAP response arrives or fails, and a fault from the service
            // surfaces as an exception thrown here rather than through errorMessage. The array
            // order must match the service's parameter order, so adding or reordering a parameter
            // here without changing the SOAP method breaks the call. errorMessage is sent as well
            // because it is a ref parameter: the caller's current text goes out, and the service's
            // value comes back.
            object[] results = this.Invoke("GetStockDetailListByVendor", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        VenodrName,
                        errorMessage});
            // Invoke returns the method's return value first and then each ref or out parameter in
            // declaration order, so slot 1 holds the returned errorMessage. The cast leaves a null
            // as null, so callers should check errorMessage for null as well as for empty text.
            errorMessage = ((string)(results[1]));
            // Slot 0 is the service's return value, deserialized as a DataSet, and callers should
            // still test it for null even when errorMessage is empty.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStockDetailListByVendorAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string VenodrName, string errorMessage) {
            // Forwards with a null userState, which suits callers that have at most one call of
            // this operation in flight and do not need to tell completions apart. errorMessage is
            // passed by value here, so the service's updated message is not written back to the
            // caller. It is only carried in the completion event's results.
            this.GetStockDetailListByVendorAsync(UserInfoString, StartDate, EndDate, VenodrName, errorMessage, null);
        }
        
        /// <remarks/>
        public void GetStockDetailListByVendorAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string VenodrName, string errorMessage, object userState) {
            // The callback delegate is created on first use and reused for every later call on
            // this proxy instance, so repeated async calls do not allocate a new delegate each
            // time.
            if ((this.GetStockDetailListByVendorOperationCompleted == null)) {
                // The delegate points at the private handler below, which is the only place where
                // the untyped completion data becomes
                // GetStockDetailListByVendorCompletedEventArgs.
                this.GetStockDetailListByVendorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStockDetailListByVendorOperationCompleted);
            }
            // InvokeAsync returns at once and later posts the callback through the synchronization
            // context captured at the time of the call. In a UI application this means the
            // completion event runs on the thread that started the call. userState travels
            // unchanged to the event, so a caller running several calls at once can pass a
            // distinct object to each call and match completions to their requests.
            this.InvokeAsync("GetStockDetailListByVendor", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        VenodrName,
                        errorMessage}, this.GetStockDetailListByVendorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs posted by InvokeAsync, which is typed as object
        /// because SendOrPostCallback has a single object parameter.
        /// </summary>
        private void OnGetStockDetailListByVendorOperationCompleted(object arg) {
            // If nothing has subscribed to the completion event by the time the response arrives,
            // the results and any error are dropped without notice. Subscribe before calling the
            // Async method.
            if ((this.GetStockDetailListByVendorCompleted != null)) {
                // The cast relies on InvokeAsync always posting an InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across unchanged, so a failed call
                // still raises the event and handlers must check Error before they read results.
                // Results has the same layout as in the synchronous call: the DataSet first, then
                // the returned errorMessage.
                this.GetStockDetailListByVendorCompleted(this, new GetStockDetailListByVendorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleDiscount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleDiscount(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            // Works like the vendor query above but without a vendor name, sending the user info
            // string, the date range and the current errorMessage in that order. A transport or
            // SOAP fault is thrown as an exception here, and only a message the service itself
            // returns comes back through errorMessage.
            object[] results = this.Invoke("GetSaleDiscount", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage});
            // The ref errorMessage comes back in slot 1, directly after the return value, and
            // overwrites whatever the caller passed in.
            errorMessage = ((string)(results[1]));
            // The DataSet in slot 0 is returned as it was deserialized from the response.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
