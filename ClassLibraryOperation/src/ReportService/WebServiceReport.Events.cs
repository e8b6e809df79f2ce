// The completion delegates and event arguments of the WebServiceReport proxy's asynchronous calls.
namespace ClassLibraryOperation.ReportService {
    /// <summary>
    /// Every completion handler in this file has the (object sender, e) shape. sender is whatever
    /// object raises the event. e is the args class of the same name stem. C# delegate types are
    /// nominal, so this handler type cannot be converted to any other type here, even one whose
    /// parameters look alike. A single method can still be bound to many of these handlers. Declare
    /// it as (object sender, System.ComponentModel.AsyncCompletedEventArgs e) and parameter
    /// contravariance lets the method group convert to each one.
    /// </summary>
    public delegate void GetAccountDuePayoutAllDetailCompletedEventHandler(object sender, GetAccountDuePayoutAllDetailCompletedEventArgs e);

    /// <summary>
    /// This has its own args type, distinct from the handler above. A handler written against
    /// GetAccountDuePayoutAllDetailCompletedEventArgs will not bind here. Only a method taking a
    /// common base type binds to both.
    /// </summary>
    public delegate void GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventArgs e);

    public delegate void GetAccountDuePayoutAllSummaryCompletedEventHandler(object sender, GetAccountDuePayoutAllSummaryCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyYSYFDetailCompletedEventHandler(object sender, GetAccountDuePayoutOnlyYSYFDetailCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyYSYFSummaryCompletedEventHandler(object sender, GetAccountDuePayoutOnlyYSYFSummaryCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyZJCJDetailCompletedEventHandler(object sender, GetAccountDuePayoutOnlyZJCJDetailCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventArgs e);

    public delegate void GetAccountDuePayoutOnlyZJCJSummaryCompletedEventHandler(object sender, GetAccountDuePayoutOnlyZJCJSummaryCompletedEventArgs e);

    public delegate void GetAccountReceivableAllDetailCompletedEventHandler(object sender, GetAccountReceivableAllDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableAllDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountReceivableAllDetailWithMerchandiseCompletedEventArgs e);

    /// <summary>
    /// "Summay" is part of the identifier and must match letter for letter in the delegate, the
    /// args class and any code that subscribes. The same holds for every other Summay name below.
    /// GetAccountDuePayoutAllSummary above uses the other spelling and is a separate type.
    /// </summary>
    public delegate void GetAccountReceivableAllSummayCompletedEventHandler(object sender, GetAccountReceivableAllSummayCompletedEventArgs e);

    public delegate void GetAccountReceivableDetailCompletedEventHandler(object sender, GetAccountReceivableDetailCompletedEventArgs e);

    /// <summary>
    /// The Book, Detail and Summay variants of each AccountReceivableDuePayout group are three
    /// unrelated delegate types with three unrelated args classes.
    /// </summary>
    public delegate void GetAccountReceivableDuePayoutAllBookCompletedEventHandler(object sender, GetAccountReceivableDuePayoutAllBookCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutAllDetailCompletedEventHandler(object sender, GetAccountReceivableDuePayoutAllDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutAllSummayCompletedEventHandler(object sender, GetAccountReceivableDuePayoutAllSummayCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyYSYFBookCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyYSYFBookCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyYSYFDetailCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyYSYFDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyYSYFSummayCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyYSYFSummayCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyZJCJBookCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyZJCJBookCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyZJCJDetailCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyZJCJDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableDuePayoutOnlyZJCJSummayCompletedEventHandler(object sender, GetAccountReceivableDuePayoutOnlyZJCJSummayCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyYSYFDetailCompletedEventHandler(object sender, GetAccountReceivableOnlyYSYFDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyYSYFSummayCompletedEventHandler(object sender, GetAccountReceivableOnlyYSYFSummayCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyZJCJDetailCompletedEventHandler(object sender, GetAccountReceivableOnlyZJCJDetailCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventHandler(object sender, GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventArgs e);

    public delegate void GetAccountReceivableOnlyZJCJSummayCompletedEventHandler(object sender, GetAccountReceivableOnlyZJCJSummayCompletedEventArgs e);

    public delegate void GetAmortizeDetailListCompletedEventHandler(object sender, GetAmortizeDetailListCompletedEventArgs e);

    /// <summary>
    /// Identifiers are case-sensitive. ByID and BYID spellings are not interchangeable, so each
    /// must be kept exactly as declared. Examples are GetBHDByID here and GetFKDBYID further down.
    /// </summary>
    public delegate void GetBHDByIDCompletedEventHandler(object sender, GetBHDByIDCompletedEventArgs e);

    public delegate void GetBusinessFlowCompletedEventHandler(object sender, GetBusinessFlowCompletedEventArgs e);

    public delegate void GetCFByIDCompletedEventHandler(object sender, GetCFByIDCompletedEventArgs e);

    public delegate void GetCapitalAccountDetailCompletedEventHandler(object sender, GetCapitalAccountDetailCompletedEventArgs e);

    public delegate void GetCapitalAccountSummaryCompletedEventHandler(object sender, GetCapitalAccountSummaryCompletedEventArgs e);

    public delegate void GetCapitalFlowSummaryCompletedEventHandler(object sender, GetCapitalFlowSummaryCompletedEventArgs e);

    public delegate void GetCapitalProfitSummaryCompletedEventHandler(object sender, GetCapitalProfitSummaryCompletedEventArgs e);

    public delegate void GetCustomerListCompletedEventHandler(object sender, GetCustomerListCompletedEventArgs e);

    public delegate void GetCustomerSaleAnalysisCompletedEventHandler(object sender, GetCustomerSaleAnalysisCompletedEventArgs e);

    public delegate void GetDBDByIDCompletedEventHandler(object sender, GetDBDByIDCompletedEventArgs e);

    public delegate void GetDeductIntegralBillBYIDCompletedEventHandler(object sender, GetDeductIntegralBillBYIDCompletedEventArgs e);

    public delegate void GetDiaoboByIDCompletedEventHandler(object sender, GetDiaoboByIDCompletedEventArgs e);

    public delegate void GetFKDBYIDCompletedEventHandler(object sender, GetFKDBYIDCompletedEventArgs e);

    public delegate void GetGoodsListCompletedEventHandler(object sender, GetGoodsListCompletedEventArgs e);

    public delegate void GetIncomeExpendFlowSummaryCompletedEventHandler(object sender, GetIncomeExpendFlowSummaryCompletedEventArgs e);

    /// <summary>
    /// GetJHDBYID and GetJHDDBYID are different types that differ by one letter. A handler for one
    /// cannot be attached where the other is expected.
    /// </summary>
    public delegate void GetJHDBYIDCompletedEventHandler(object sender, GetJHDBYIDCompletedEventArgs e);

    public delegate void GetJHDDBYIDCompletedEventHandler(object sender, GetJHDDBYIDCompletedEventArgs e);

    public delegate void GetLYDByIDCompletedEventHandler(object sender, GetLYDByIDCompletedEventArgs e);

    public delegate void GetManageYSKSKDInfoBYIDCompletedEventHandler(object sender, GetManageYSKSKDInfoBYIDCompletedEventArgs e);

    public delegate void GetMemberCZBillBYIDCompletedEventHandler(object sender, GetMemberCZBillBYIDCompletedEventArgs e);

    public delegate void GetMemberCZBillPOSBYIDCompletedEventHandler(object sender, GetMemberCZBillPOSBYIDCompletedEventArgs e);

    public delegate void GetMemberIntegralDetailCompletedEventHandler(object sender, GetMemberIntegralDetailCompletedEventArgs e);

    public delegate void GetMemberIntegralSumCompletedEventHandler(object sender, GetMemberIntegralSumCompletedEventArgs e);

    public delegate void GetMemberPrepaidDetailCompletedEventHandler(object sender, GetMemberPrepaidDetailCompletedEventArgs e);

    public delegate void GetMemberPrepaidSummaryCompletedEventHandler(object sender, GetMemberPrepaidSummaryCompletedEventArgs e);

    public delegate void GetMemberPresentDetailCompletedEventHandler(object sender, GetMemberPresentDetailCompletedEventArgs e);

    public delegate void GetMerchandiseSaleAnalysisCompletedEventHandler(object sender, GetMerchandiseSaleAnalysisCompletedEventArgs e);

    public delegate void GetMerchandiseStorageAlertCompletedEventHandler(object sender, GetMerchandiseStorageAlertCompletedEventArgs e);

    public delegate void GetMerchandiseStorageDetailCompletedEventHandler(object sender, GetMerchandiseStorageDetailCompletedEventArgs e);

    public delegate void GetMerchandiseStorageSummaryCompletedEventHandler(object sender, GetMerchandiseStorageSummaryCompletedEventArgs e);

    public delegate void GetMoneyBadBillByIDCompletedEventHandler(object sender, GetMoneyBadBillByIDCompletedEventArgs e);

    public delegate void GetMoneyJRHUJCHRDCompletedEventHandler(object sender, GetMoneyJRHUJCHRDCompletedEventArgs e);

    public delegate void GetNoPayMoneySaleCompletedEventHandler(object sender, GetNoPayMoneySaleCompletedEventArgs e);

    public delegate void GetOtherStorageListCompletedEventHandler(object sender, GetOtherStorageListCompletedEventArgs e);

    public delegate void GetPALByIDCompletedEventHandler(object sender, GetPALByIDCompletedEventArgs e);

    /// <summary>
    /// GetPALByIDLQP is its own delegate and args pair, separate from GetPALByID just above. A
    /// handler for one does not fit the other.
    /// </summary>
    public delegate void GetPALByIDLQPCompletedEventHandler(object sender, GetPALByIDLQPCompletedEventArgs e);

    public delegate void GetPALDetailCompletedEventHandler(object sender, GetPALDetailCompletedEventArgs e);

    public delegate void GetPALSummaryCompletedEventHandler(object sender, GetPALSummaryCompletedEventArgs e);

    public delegate void GetPDDByIDCompletedEventHandler(object sender, GetPDDByIDCompletedEventArgs e);

    public delegate void GetPOSCustomerListCompletedEventHandler(object sender, GetPOSCustomerListCompletedEventArgs e);

    public delegate void GetPOSDayBusinessDetailCompletedEventHandler(object sender, GetPOSDayBusinessDetailCompletedEventArgs e);

    public delegate void GetPOSDayBusinessSummaryCompletedEventHandler(object sender, GetPOSDayBusinessSummaryCompletedEventArgs e);

    public delegate void GetPOSGoodsListCompletedEventHandler(object sender, GetPOSGoodsListCompletedEventArgs e);

    public delegate void GetPOSSaleBillBYIDCompletedEventHandler(object sender, GetPOSSaleBillBYIDCompletedEventArgs e);

    /// <summary>
    /// GetPOSSaleDetailByID and GetPOSSaleDetailInfo, just below, are separate types. Keep
    /// subscriptions to them apart.
    /// </summary>
    public delegate void GetPOSSaleDetailByIDCompletedEventHandler(object sender, GetPOSSaleDetailByIDCompletedEventArgs e);

    public delegate void GetPOSSaleDetailInfoCompletedEventHandler(object sender, GetPOSSaleDetailInfoCompletedEventArgs e);

    public delegate void GetPOSSaleDiscountCompletedEventHandler(object sender, GetPOSSaleDiscountCompletedEventArgs e);

    public delegate void GetPOSSaleListCompletedEventHandler(object sender, GetPOSSaleListCompletedEventArgs e);

    public delegate void GetPOSSaleLowPriceCompletedEventHandler(object sender, GetPOSSaleLowPriceCompletedEventArgs e);

    public delegate void GetPOSSaleNoPayCompletedEventHandler(object sender, GetPOSSaleNoPayCompletedEventArgs e);

    public delegate void GetPOSSaleProfitCompletedEventHandler(object sender, GetPOSSaleProfitCompletedEventArgs e);

    public delegate void GetPOSSaleSumPriceCompletedEventHandler(object sender, GetPOSSaleSumPriceCompletedEventArgs e);

    public delegate void GetPOSSaleTopPriceCompletedEventHandler(object sender, GetPOSSaleTopPriceCompletedEventArgs e);

    public delegate void GetPOSSaleYearReportCompletedEventHandler(object sender, GetPOSSaleYearReportCompletedEventArgs e);

    public delegate void GetPresentBillBYIDCompletedEventHandler(object sender, GetPresentBillBYIDCompletedEventArgs e);

    public delegate void GetPresentIntegralBillBYIDCompletedEventHandler(object sender, GetPresentIntegralBillBYIDCompletedEventArgs e);

    public delegate void GetRedeployDetailCompletedEventHandler(object sender, GetRedeployDetailCompletedEventArgs e);

    public delegate void GetRedeploySummaryCompletedEventHandler(object sender, GetRedeploySummaryCompletedEventArgs e);

    public delegate void GetSPHCDByIDCompletedEventHandler(object sender, GetSPHCDByIDCompletedEventArgs e);

    public delegate void GetSPHRDByIDCompletedEventHandler(object sender, GetSPHRDByIDCompletedEventArgs e);

    public delegate void GetSPJCDByIDCompletedEventHandler(object sender, GetSPJCDByIDCompletedEventArgs e);

    public delegate void GetSPJRDByIDCompletedEventHandler(object sender, GetSPJRDByIDCompletedEventArgs e);

    public delegate void GetSaleBillBYIDCompletedEventHandler(object sender, GetSaleBillBYIDCompletedEventArgs e);

    public delegate void GetSaleCustomerDetailCompletedEventHandler(object sender, GetSaleCustomerDetailCompletedEventArgs e);

    public delegate void GetSaleCustomerSummaryCompletedEventHandler(object sender, GetSaleCustomerSummaryCompletedEventArgs e);

    public delegate void GetSaleDiscountCompletedEventHandler(object sender, GetSaleDiscountCompletedEventArgs e);

    public delegate void GetSaleListCompletedEventHandler(object sender, GetSaleListCompletedEventArgs e);

    public delegate void GetSaleLowPriceCompletedEventHandler(object sender, GetSaleLowPriceCompletedEventArgs e);

    public delegate void GetSaleNoPayCompletedEventHandler(object sender, GetSaleNoPayCompletedEventArgs e);

    public delegate void GetSalePOSOrderCompletedEventHandler(object sender, GetSalePOSOrderCompletedEventArgs e);

    public delegate void GetSaleProfitCompletedEventHandler(object sender, GetSaleProfitCompletedEventArgs e);

    public delegate void GetSaleProfitDetailCompletedEventHandler(object sender, GetSaleProfitDetailCompletedEventArgs e);

    public delegate void GetSaleProfitDetailByWarehouseCompletedEventHandler(object sender, GetSaleProfitDetailByWarehouseCompletedEventArgs e);

    public delegate void GetSaleProfitSumCompletedEventHandler(object sender, GetSaleProfitSumCompletedEventArgs e);

    public delegate void GetSaleProfitSummaryCompletedEventHandler(object sender, GetSaleProfitSummaryCompletedEventArgs e);

    public delegate void GetSaleSumPriceCompletedEventHandler(object sender, GetSaleSumPriceCompletedEventArgs e);

    public delegate void GetSaleTopPriceCompletedEventHandler(object sender, GetSaleTopPriceCompletedEventArgs e);

    public delegate void GetSaleTypeListCompletedEventHandler(object sender, GetSaleTypeListCompletedEventArgs e);

    public delegate void GetSaleWarehouseDetailCompletedEventHandler(object sender, GetSaleWarehouseDetailCompletedEventArgs e);

    public delegate void GetSaleWarehouseSummaryCompletedEventHandler(object sender, GetSaleWarehouseSummaryCompletedEventArgs e);

    public delegate void GetSaleYearReportCompletedEventHandler(object sender, GetSaleYearReportCompletedEventArgs e);

    public delegate void GetSaleYearSummaryCompletedEventHandler(object sender, GetSaleYearSummaryCompletedEventArgs e);

    public delegate void GetStaffAchievementDetailCompletedEventHandler(object sender, GetStaffAchievementDetailCompletedEventArgs e);

    public delegate void GetStaffAchievementSummayCompletedEventHandler(object sender, GetStaffAchievementSummayCompletedEventArgs e);

    public delegate void GetStockBargainerDetailCompletedEventHandler(object sender, GetStockBargainerDetailCompletedEventArgs e);

    public delegate void GetStockBargainerSummaryCompletedEventHandler(object sender, GetStockBargainerSummaryCompletedEventArgs e);

    /// <summary>
    /// GetStockDetailByStaffName sits beside the GetStockDetailList variants but shares no type
    /// with them. Each needs a handler of its own exact type.
    /// </summary>
    public delegate void GetStockDetailByStaffNameCompletedEventHandler(object sender, GetStockDetailByStaffNameCompletedEventArgs e);

    public delegate void GetStockDetailListCompletedEventHandler(object sender, GetStockDetailListCompletedEventArgs e);

    public delegate void GetStockDetailListByGoodsNameCompletedEventHandler(object sender, GetStockDetailListByGoodsNameCompletedEventArgs e);

    public delegate void GetStockDetailListByTypeCompletedEventHandler(object sender, GetStockDetailListByTypeCompletedEventArgs e);

    public delegate void GetStockDetailListByVendorCompletedEventHandler(object sender, GetStockDetailListByVendorCompletedEventArgs e);

    public delegate void GetStockStaffDetailCompletedEventHandler(object sender, GetStockStaffDetailCompletedEventArgs e);

    public delegate void GetStockStaffListCompletedEventHandler(object sender, GetStockStaffListCompletedEventArgs e);

    public delegate void GetStockStaffSummaryCompletedEventHandler(object sender, GetStockStaffSummaryCompletedEventArgs e);

    public delegate void GetStockTypeListCompletedEventHandler(object sender, GetStockTypeListCompletedEventArgs e);

    public delegate void GetStockYearReportCompletedEventHandler(object sender, GetStockYearReportCompletedEventArgs e);

    public delegate void GetStockYearSummaryCompletedEventHandler(object sender, GetStockYearSummaryCompletedEventArgs e);

    /// <summary>
    /// The lower-case "goods" in GetStockgoodsDetailList is part of the name. This type is distinct
    /// from GetStockDetailListByGoodsName.
    /// </summary>
    public delegate void GetStockgoodsDetailListCompletedEventHandler(object sender, GetStockgoodsDetailListCompletedEventArgs e);

    public delegate void GetStorageBalanceCompletedEventHandler(object sender, GetStorageBalanceCompletedEventArgs e);

    /// <summary>
    /// "WareHouse" here is capitalised differently from "Warehouse" in
    /// GetSaleProfitDetailByWarehouse and GetSaleWarehouseDetail. Match each spelling exactly where
    /// it is used.
    /// </summary>
    public delegate void GetStorageBalanceByWareHouseCompletedEventHandler(object sender, GetStorageBalanceByWareHouseCompletedEventArgs e);

    public delegate void GetStorageBeginListCompletedEventHandler(object sender, GetStorageBeginListCompletedEventArgs e);

    public delegate void GetStorageChangeListCompletedEventHandler(object sender, GetStorageChangeListCompletedEventArgs e);

    public delegate void GetStorageChangeSumCompletedEventHandler(object sender, GetStorageChangeSumCompletedEventArgs e);

    public delegate void GetStorageChangeWithNameListCompletedEventHandler(object sender, GetStorageChangeWithNameListCompletedEventArgs e);

    public delegate void GetStorageDetailCompletedEventHandler(object sender, GetStorageDetailCompletedEventArgs e);

    public delegate void GetStorageEndListCompletedEventHandler(object sender, GetStorageEndListCompletedEventArgs e);

    public delegate void GetStorageSummaryCompletedEventHandler(object sender, GetStorageSummaryCompletedEventArgs e);

    public delegate void GetStorageTypeSummaryCompletedEventHandler(object sender, GetStorageTypeSummaryCompletedEventArgs e);

    public delegate void GetTXFKDByIDCompletedEventHandler(object sender, GetTXFKDByIDCompletedEventArgs e);

    public delegate void GetTransformDetailCompletedEventHandler(object sender, GetTransformDetailCompletedEventArgs e);

    public delegate void GetTransformSummaryCompletedEventHandler(object sender, GetTransformSummaryCompletedEventArgs e);

    public delegate void GetUsageDetailCompletedEventHandler(object sender, GetUsageDetailCompletedEventArgs e);

    public delegate void GetUsageSummaryCompletedEventHandler(object sender, GetUsageSummaryCompletedEventArgs e);

    public delegate void GetXSDDBYIDCompletedEventHandler(object sender, GetXSDDBYIDCompletedEventArgs e);

    public delegate void GetYBFKDByIDCompletedEventHandler(object sender, GetYBFKDByIDCompletedEventArgs e);

    public delegate void GetYBSKDByIDCompletedEventHandler(object sender, GetYBSKDByIDCompletedEventArgs e);

    public delegate void GetYSKSKDInfoBYIDCompletedEventHandler(object sender, GetYSKSKDInfoBYIDCompletedEventArgs e);

    public delegate void GetZHByIDCompletedEventHandler(object sender, GetZHByIDCompletedEventArgs e);

    public delegate void GetZZDByIDCompletedEventHandler(object sender, GetZZDByIDCompletedEventArgs e);

    public partial class GetAccountDuePayoutAllDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The field keeps the very array reference handed to the constructor, with no copy and no
        /// null check. Anything done to that array after construction is visible through this
        /// object, and a null passed in stays null. The element count and order come from whoever
        /// builds the args.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Being internal, this constructor can only be called from inside this assembly. Outside
        /// code receives these args only as the e of the matching handler and cannot build one
        /// itself.
        /// </summary>
        internal GetAccountDuePayoutAllDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The base constructor has already stored exception, cancelled and userState, so only
            // results is left to keep. After construction, Error returns the exception passed in,
            // which may be null. Cancelled returns the flag. UserState returns the caller's token
            // unchanged, which lets one handler tell apart several calls in flight at once.
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This args class is not derived from the one for GetAccountDuePayoutAllDetail. Both
        /// derive only from AsyncCompletedEventArgs, so code that must handle both can rely only on
        /// the base members.
        /// </summary>
        private object[] results;
        internal GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutAllSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Like every args class in this file, this one is declared partial. Another declaration of
        /// the same name in the same namespace and assembly is merged into it at compile time, so
        /// it can add members beside results.
        /// </summary>
        private object[] results;
        internal GetAccountDuePayoutAllSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyYSYFDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyYSYFDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyYSYFSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyYSYFSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyZJCJDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyZJCJDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountDuePayoutOnlyZJCJSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountDuePayoutOnlyZJCJSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableAllDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableAllDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableAllDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableAllDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableAllSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The class name keeps the "Summay" spelling of its delegate. The two names must stay
        /// identical for the delegate declaration to compile.
        /// </summary>
        private object[] results;
        internal GetAccountReceivableAllSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutAllBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutAllBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutAllDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutAllDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutAllSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutAllSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyYSYFBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyYSYFBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyYSYFDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyYSYFDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyYSYFSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyYSYFSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyZJCJBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyZJCJBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyZJCJDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyZJCJDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableDuePayoutOnlyZJCJSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableDuePayoutOnlyZJCJSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyYSYFDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyYSYFDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyYSYFSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyYSYFSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyZJCJDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyZJCJDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountReceivableOnlyZJCJSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountReceivableOnlyZJCJSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAmortizeDetailListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAmortizeDetailListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetBHDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This holds the same three base values plus the stored results array as every other args
        /// class here. Only the type name ties it to GetBHDByIDCompletedEventHandler.
        /// </summary>
        private object[] results;
        internal GetBHDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetBusinessFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBusinessFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCFByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCFByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCapitalAccountDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCapitalAccountDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCapitalAccountSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCapitalAccountSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCapitalFlowSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCapitalFlowSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCapitalProfitSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCapitalProfitSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCustomerListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCustomerListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetCustomerSaleAnalysisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCustomerSaleAnalysisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetDBDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDBDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetDeductIntegralBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDeductIntegralBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetDiaoboByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDiaoboByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetFKDBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFKDBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetGoodsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGoodsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetIncomeExpendFlowSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIncomeExpendFlowSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetJHDBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJHDBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetJHDDBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJHDDBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetLYDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLYDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetManageYSKSKDInfoBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetManageYSKSKDInfoBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberCZBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberCZBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberCZBillPOSBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberCZBillPOSBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberIntegralDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberIntegralDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberIntegralSumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberIntegralSumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberPrepaidDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberPrepaidDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberPrepaidSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberPrepaidSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMemberPresentDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberPresentDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMerchandiseSaleAnalysisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMerchandiseSaleAnalysisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMerchandiseStorageAlertCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMerchandiseStorageAlertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMerchandiseStorageDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMerchandiseStorageDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMerchandiseStorageSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMerchandiseStorageSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyBadBillByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyBadBillByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyJRHUJCHRDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyJRHUJCHRDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetNoPayMoneySaleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNoPayMoneySaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetOtherStorageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOtherStorageListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPALByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPALByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPALByIDLQPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// GetPALByIDLQPCompletedEventArgs and GetPALByIDCompletedEventArgs are unrelated types. An
        /// instance of one cannot be cast to the other.
        /// </summary>
        private object[] results;
        internal GetPALByIDLQPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPALDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPALDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPALSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPALSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPDDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPDDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSCustomerListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSCustomerListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSDayBusinessDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSDayBusinessDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSDayBusinessSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSDayBusinessSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSGoodsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSGoodsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleDetailByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleDetailByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleDetailInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleDetailInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleDiscountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleDiscountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleLowPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleLowPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleNoPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleNoPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleProfitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleProfitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleSumPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleSumPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleTopPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleTopPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSaleYearReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSaleYearReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPresentBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPresentBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPresentIntegralBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPresentIntegralBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetRedeployDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRedeployDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetRedeploySummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRedeploySummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSPHCDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSPHCDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSPHRDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSPHRDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSPJCDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSPJCDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSPJRDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSPJRDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleBillBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleBillBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleCustomerDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleCustomerDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleCustomerSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleCustomerSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleDiscountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleDiscountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleLowPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleLowPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleNoPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleNoPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSalePOSOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSalePOSOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleProfitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleProfitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleProfitDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleProfitDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleProfitDetailByWarehouseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleProfitDetailByWarehouseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleProfitSumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleProfitSumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleProfitSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleProfitSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleSumPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleSumPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleTopPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleTopPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleTypeListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleTypeListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleWarehouseDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleWarehouseDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleWarehouseSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleWarehouseSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleYearReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleYearReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSaleYearSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleYearSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStaffAchievementDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStaffAchievementDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStaffAchievementSummayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStaffAchievementSummayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockBargainerDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockBargainerDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockBargainerSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockBargainerSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockDetailByStaffNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockDetailByStaffNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockDetailListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockDetailListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockDetailListByGoodsNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockDetailListByGoodsNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockDetailListByTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockDetailListByTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockDetailListByVendorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockDetailListByVendorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockStaffDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockStaffDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockStaffListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockStaffListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockStaffSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockStaffSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockTypeListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockTypeListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockYearReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockYearReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockYearSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockYearSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStockgoodsDetailListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The lower-case "goods" in this class name must match
        /// GetStockgoodsDetailListCompletedEventHandler exactly.
        /// </summary>
        private object[] results;
        internal GetStockgoodsDetailListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageBalanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageBalanceByWareHouseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageBalanceByWareHouseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageBeginListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageBeginListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageChangeListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageChangeListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageChangeSumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageChangeSumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageChangeWithNameListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageChangeWithNameListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageEndListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageEndListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStorageTypeSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStorageTypeSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetTXFKDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTXFKDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetTransformDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTransformDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetTransformSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTransformSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetUsageDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUsageDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetUsageSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUsageSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetXSDDBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetXSDDBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetYBFKDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetYBFKDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetYBSKDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetYBSKDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetYSKSKDInfoBYIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetYSKSKDInfoBYIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetZHByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZHByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetZZDByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This is the last args class. Any new delegate added above needs an args class declared
        /// to match it, or the delegate will not compile.
        /// </summary>
        private object[] results;
        internal GetZZDByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
