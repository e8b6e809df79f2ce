/*
 * Declares one public completion event for each report query on a SOAP client proxy built on
 * SoapHttpClientProtocol, and each event is typed by its own delegate named after its query. The
 * events carry no data themselves. Callers attach handlers with += and detach them with -=, and
 * the class keeps one multicast delegate per event. Because these are field-like events, each one
 * is null until a handler is attached, so any code that raises one must test for null first. No
 * event shares state with another, so listening for one query's completion tells nothing about the
 * others.
 */
namespace ClassLibraryOperation.ReportService {
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// For a field-like event the compiler supplies add and remove accessors that update the
        /// backing delegate atomically, so handlers may be attached from several threads. Attaching
        /// the same handler twice makes it run twice per raise, and removing it once drops only the
        /// last copy.
        /// </summary>
        public event GetPDDByIDCompletedEventHandler GetPDDByIDCompleted;
        
        public event GetLYDByIDCompletedEventHandler GetLYDByIDCompleted;
        
        public event GetYBSKDByIDCompletedEventHandler GetYBSKDByIDCompleted;
        
        public event GetYBFKDByIDCompletedEventHandler GetYBFKDByIDCompleted;
        
        public event GetTXFKDByIDCompletedEventHandler GetTXFKDByIDCompleted;
        
        public event GetZZDByIDCompletedEventHandler GetZZDByIDCompleted;
        
        /// <summary>
        /// A handler held here keeps its target object reachable for as long as this proxy lives.
        /// With a long-lived proxy, handlers should be removed once the listener is finished, or
        /// the listener stays in memory.
        /// </summary>
        public event GetAmortizeDetailListCompletedEventHandler GetAmortizeDetailListCompleted;
        
        public event GetStockDetailListCompletedEventHandler GetStockDetailListCompleted;
        
        public event GetStockgoodsDetailListCompletedEventHandler GetStockgoodsDetailListCompleted;
        
        public event GetStockDetailListByGoodsNameCompletedEventHandler GetStockDetailListByGoodsNameCompleted;
        
        public event GetStockDetailListByTypeCompletedEventHandler GetStockDetailListByTypeCompleted;
        
        public event GetStockTypeListCompletedEventHandler GetStockTypeListCompleted;
        
        public event GetSaleTypeListCompletedEventHandler GetSaleTypeListCompleted;
        
        public event GetStorageTypeSummaryCompletedEventHandler GetStorageTypeSummaryCompleted;
        
        public event GetStockStaffListCompletedEventHandler GetStockStaffListCompleted;
        
        public event GetStockDetailByStaffNameCompletedEventHandler GetStockDetailByStaffNameCompleted;
        
        public event GetStockYearReportCompletedEventHandler GetStockYearReportCompleted;
        
        public event GetNoPayMoneySaleCompletedEventHandler GetNoPayMoneySaleCompleted;
        
        /// <summary>
        /// The plain variant and the POS variant below are separate events with separate delegate
        /// types. A handler attached to one is not called for the other, so a view that shows both
        /// must subscribe to each.
        /// </summary>
        public event GetSaleNoPayCompletedEventHandler GetSaleNoPayCompleted;
        
        public event GetPOSSaleNoPayCompletedEventHandler GetPOSSaleNoPayCompleted;
        
        public event GetSaleListCompletedEventHandler GetSaleListCompleted;
        
        public event GetPOSSaleListCompletedEventHandler GetPOSSaleListCompleted;
        
        public event GetSaleYearReportCompletedEventHandler GetSaleYearReportCompleted;
        
        public event GetPOSSaleYearReportCompletedEventHandler GetPOSSaleYearReportCompleted;
        
        public event GetSalePOSOrderCompletedEventHandler GetSalePOSOrderCompleted;
        
        public event GetSaleProfitCompletedEventHandler GetSaleProfitCompleted;
        
        public event GetPOSSaleProfitCompletedEventHandler GetPOSSaleProfitCompleted;
        
        public event GetSaleTopPriceCompletedEventHandler GetSaleTopPriceCompleted;
        
        public event GetPOSSaleTopPriceCompletedEventHandler GetPOSSaleTopPriceCompleted;
        
        public event GetSaleSumPriceCompletedEventHandler GetSaleSumPriceCompleted;
        
        public event GetPOSSaleSumPriceCompletedEventHandler GetPOSSaleSumPriceCompleted;
        
        public event GetSaleLowPriceCompletedEventHandler GetSaleLowPriceCompleted;
        
        public event GetPOSSaleLowPriceCompletedEventHandler GetPOSSaleLowPriceCompleted;
        
        public event GetCustomerListCompletedEventHandler GetCustomerListCompleted;
        
        public event GetPOSCustomerListCompletedEventHandler GetPOSCustomerListCompleted;
        
        public event GetGoodsListCompletedEventHandler GetGoodsListCompleted;
        
        public event GetPOSGoodsListCompletedEventHandler GetPOSGoodsListCompleted;
        
        public event GetStorageBalanceCompletedEventHandler GetStorageBalanceCompleted;
        
        /// <summary>
        /// Each event has its own delegate type. A delegate instance created for
        /// GetStorageBalanceCompleted cannot be assigned to this event even if the signatures
        /// match, but a method group can still be converted to either type.
        /// </summary>
        public event GetStorageBalanceByWareHouseCompletedEventHandler GetStorageBalanceByWareHouseCompleted;
        
        public event GetOtherStorageListCompletedEventHandler GetOtherStorageListCompleted;
        
        public event GetStorageChangeWithNameListCompletedEventHandler GetStorageChangeWithNameListCompleted;
        
        public event GetStorageChangeListCompletedEventHandler GetStorageChangeListCompleted;
        
        public event GetStorageBeginListCompletedEventHandler GetStorageBeginListCompleted;
        
        public event GetStorageEndListCompletedEventHandler GetStorageEndListCompleted;
        
        public event GetSaleProfitSumCompletedEventHandler GetSaleProfitSumCompleted;
        
        public event GetSaleProfitSummaryCompletedEventHandler GetSaleProfitSummaryCompleted;
        
        public event GetSaleProfitDetailByWarehouseCompletedEventHandler GetSaleProfitDetailByWarehouseCompleted;
        
        public event GetStorageChangeSumCompletedEventHandler GetStorageChangeSumCompleted;
        
        public event GetMemberIntegralSumCompletedEventHandler GetMemberIntegralSumCompleted;
        
        public event GetMemberIntegralDetailCompletedEventHandler GetMemberIntegralDetailCompleted;
        
        public event GetMemberPrepaidSummaryCompletedEventHandler GetMemberPrepaidSummaryCompleted;
        
        public event GetMemberPrepaidDetailCompletedEventHandler GetMemberPrepaidDetailCompleted;
        
        public event GetMemberPresentDetailCompletedEventHandler GetMemberPresentDetailCompleted;
        
        public event GetPOSDayBusinessSummaryCompletedEventHandler GetPOSDayBusinessSummaryCompleted;
        
        public event GetPOSDayBusinessDetailCompletedEventHandler GetPOSDayBusinessDetailCompleted;
        
        /// <summary>
        /// When several handlers are attached, a raise calls them in the order they were added. If
        /// one of them throws, the handlers after it are not called.
        /// </summary>
        public event GetSaleBillBYIDCompletedEventHandler GetSaleBillBYIDCompleted;
        
        public event GetXSDDBYIDCompletedEventHandler GetXSDDBYIDCompleted;
        
        public event GetPOSSaleBillBYIDCompletedEventHandler GetPOSSaleBillBYIDCompleted;
        
        public event GetPresentBillBYIDCompletedEventHandler GetPresentBillBYIDCompleted;
        
        public event GetPresentIntegralBillBYIDCompletedEventHandler GetPresentIntegralBillBYIDCompleted;
        
        public event GetDeductIntegralBillBYIDCompletedEventHandler GetDeductIntegralBillBYIDCompleted;
        
        public event GetYSKSKDInfoBYIDCompletedEventHandler GetYSKSKDInfoBYIDCompleted;
        
        public event GetManageYSKSKDInfoBYIDCompletedEventHandler GetManageYSKSKDInfoBYIDCompleted;
        
        public event GetJHDBYIDCompletedEventHandler GetJHDBYIDCompleted;
        
        public event GetJHDDBYIDCompletedEventHandler GetJHDDBYIDCompleted;
        
        public event GetFKDBYIDCompletedEventHandler GetFKDBYIDCompleted;
        
        public event GetMoneyJRHUJCHRDCompletedEventHandler GetMoneyJRHUJCHRDCompleted;
        
        public event GetCustomerSaleAnalysisCompletedEventHandler GetCustomerSaleAnalysisCompleted;
        
        public event GetMerchandiseSaleAnalysisCompletedEventHandler GetMerchandiseSaleAnalysisCompleted;
        
        public event GetStaffAchievementSummayCompletedEventHandler GetStaffAchievementSummayCompleted;
        
        public event GetStaffAchievementDetailCompletedEventHandler GetStaffAchievementDetailCompleted;
        
        /// <summary>
        /// Outside this class the event can only be attached to or detached from. Reading it,
        /// replacing it with = or invoking it is allowed only inside the class, where an assignment
        /// would discard every handler already attached.
        /// </summary>
        public event GetPOSSaleDetailInfoCompletedEventHandler GetPOSSaleDetailInfoCompleted;
    }
}
