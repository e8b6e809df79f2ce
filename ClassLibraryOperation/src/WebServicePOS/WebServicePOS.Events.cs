// The completion delegates and event arguments of the WebServicePOS proxy's asynchronous calls.
namespace ClassLibraryOperation.WebServicePOS {
    /// <summary>
    /// Each delegate pairs by name with the event arguments class below. It follows the standard
    /// event shape of a sender plus an AsyncCompletedEventArgs subclass, and must keep that shape
    /// to be used as an event handler type.
    /// </summary>
    public delegate void ActivePOSCompletedEventHandler(object sender, ActivePOSCompletedEventArgs e);

    public delegate void BindingPOSIDCompletedEventHandler(object sender, BindingPOSIDCompletedEventArgs e);

    public delegate void CanDeletePOSInfoCompletedEventHandler(object sender, CanDeletePOSInfoCompletedEventArgs e);

    public delegate void CheckBaseInfoDownloadNoticeCompletedEventHandler(object sender, CheckBaseInfoDownloadNoticeCompletedEventArgs e);

    public delegate void DataExistCompletedEventHandler(object sender, DataExistCompletedEventArgs e);

    public delegate void DeletePOSInfoCompletedEventHandler(object sender, DeletePOSInfoCompletedEventArgs e);

    public delegate void DeletePOSSellBillCompletedEventHandler(object sender, DeletePOSSellBillCompletedEventArgs e);

    public delegate void GETgldsrje_jeCompletedEventHandler(object sender, GETgldsrje_jeCompletedEventArgs e);

    public delegate void GETgldzcje_jeCompletedEventHandler(object sender, GETgldzcje_jeCompletedEventArgs e);

    public delegate void GEThyczje_jeCompletedEventHandler(object sender, GEThyczje_jeCompletedEventArgs e);

    public delegate void GEThyczje_xjjeCompletedEventHandler(object sender, GEThyczje_xjjeCompletedEventArgs e);

    public delegate void GEThykczxf_jeCompletedEventHandler(object sender, GEThykczxf_jeCompletedEventArgs e);

    public delegate void GETscjkhxjyeCompletedEventHandler(object sender, GETscjkhxjyeCompletedEventArgs e);

    public delegate void GETscjkhxjyeByHandOverIDCompletedEventHandler(object sender, GETscjkhxjyeByHandOverIDCompletedEventArgs e);

    public delegate void GETsysk_jeCompletedEventHandler(object sender, GETsysk_jeCompletedEventArgs e);

    public delegate void GETsysk_xjjeCompletedEventHandler(object sender, GETsysk_xjjeCompletedEventArgs e);

    public delegate void GETthje_jeCompletedEventHandler(object sender, GETthje_jeCompletedEventArgs e);

    public delegate void GETthje_xjjeCompletedEventHandler(object sender, GETthje_xjjeCompletedEventArgs e);

    public delegate void GETwsshk_jeCompletedEventHandler(object sender, GETwsshk_jeCompletedEventArgs e);

    public delegate void GETxsje_jeCompletedEventHandler(object sender, GETxsje_jeCompletedEventArgs e);

    public delegate void GETxsje_xjjeCompletedEventHandler(object sender, GETxsje_xjjeCompletedEventArgs e);

    public delegate void GetAllPayMethodMoneyListCompletedEventHandler(object sender, GetAllPayMethodMoneyListCompletedEventArgs e);

    public delegate void GetDailyCollectDetailCompletedEventHandler(object sender, GetDailyCollectDetailCompletedEventArgs e);

    public delegate void GetDailyCollectListCompletedEventHandler(object sender, GetDailyCollectListCompletedEventArgs e);

    public delegate void GetLastHandOverCashDatetimeCompletedEventHandler(object sender, GetLastHandOverCashDatetimeCompletedEventArgs e);

    public delegate void GetNewHandOverIDCompletedEventHandler(object sender, GetNewHandOverIDCompletedEventArgs e);

    public delegate void GetPOSBillDetailInfoCompletedEventHandler(object sender, GetPOSBillDetailInfoCompletedEventArgs e);

    public delegate void GetPOSBillListCompletedEventHandler(object sender, GetPOSBillListCompletedEventArgs e);

    public delegate void GetPOSComputerSNCompletedEventHandler(object sender, GetPOSComputerSNCompletedEventArgs e);

    public delegate void GetPOSHandOverListCompletedEventHandler(object sender, GetPOSHandOverListCompletedEventArgs e);

    public delegate void GetPOSIDCompletedEventHandler(object sender, GetPOSIDCompletedEventArgs e);

    public delegate void GetPOSListCompletedEventHandler(object sender, GetPOSListCompletedEventArgs e);

    public delegate void GetPOSPrinterListCompletedEventHandler(object sender, GetPOSPrinterListCompletedEventArgs e);

    public delegate void GetPOSSellAllDataListCompletedEventHandler(object sender, GetPOSSellAllDataListCompletedEventArgs e);

    public delegate void GetUnaccountingDailyCollectIDCompletedEventHandler(object sender, GetUnaccountingDailyCollectIDCompletedEventArgs e);

    public delegate void GetWarehouseNameCompletedEventHandler(object sender, GetWarehouseNameCompletedEventArgs e);

    public delegate void HandOverAccountCompletedEventHandler(object sender, HandOverAccountCompletedEventArgs e);

    public delegate void HandOverCashCompletedEventHandler(object sender, HandOverCashCompletedEventArgs e);

    public delegate void HandOverIDExistCompletedEventHandler(object sender, HandOverIDExistCompletedEventArgs e);

    public delegate void InsertOpenMoneyBoxCommandCompletedEventHandler(object sender, InsertOpenMoneyBoxCommandCompletedEventArgs e);

    public delegate void InsertPOSInfoCompletedEventHandler(object sender, InsertPOSInfoCompletedEventArgs e);

    public delegate void NotifyDownloadBaseInfoCompletedEventHandler(object sender, NotifyDownloadBaseInfoCompletedEventArgs e);

    public delegate void POSIDExistCompletedEventHandler(object sender, POSIDExistCompletedEventArgs e);

    public delegate void POSSellAccountingCompletedEventHandler(object sender, POSSellAccountingCompletedEventArgs e);

    public delegate void POSSellClearAccountingCompletedEventHandler(object sender, POSSellClearAccountingCompletedEventArgs e);

    public delegate void POSUsedCompletedEventHandler(object sender, POSUsedCompletedEventArgs e);

    public delegate void UpdateBaseInfoDownloadTimeCompletedEventHandler(object sender, UpdateBaseInfoDownloadTimeCompletedEventArgs e);

    public delegate void UpdatePOSIDCompletedEventHandler(object sender, UpdatePOSIDCompletedEventArgs e);

    public delegate void UpdatePOSInfoCompletedEventHandler(object sender, UpdatePOSInfoCompletedEventArgs e);

    public delegate void UploadLocalDataAndAccountingCompletedEventHandler(object sender, UploadLocalDataAndAccountingCompletedEventArgs e);

    public partial class ActivePOSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The raw reply as an untyped, positional array. A reader must cast each slot to the type
        /// of the matching web method output, so the slot order is part of the contract.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can build these arguments;
        /// handlers in other assemblies can only receive them.
        /// </summary>
        internal ActivePOSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // This keeps the caller's array itself, not a copy, so any later change the creator
            // makes to it is visible through these arguments.
            this.results = results;
        }
    }

    public partial class BindingPOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout as ActivePOSCompletedEventArgs; cast the positional results only after
        /// checking the base Error and Cancelled.
        /// </summary>
        private object[] results;
        internal BindingPOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class CanDeletePOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CanDeletePOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class CheckBaseInfoDownloadNoticeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckBaseInfoDownloadNoticeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class DataExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DataExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class DeletePOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeletePOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class DeletePOSSellBillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeletePOSSellBillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETgldsrje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout as the classes above; the method name is kept exactly as it stands because
        /// the arguments class and delegate names are matched to it.
        /// </summary>
        private object[] results;
        internal GETgldsrje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETgldzcje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETgldzcje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GEThyczje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GEThyczje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GEThyczje_xjjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GEThyczje_xjjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GEThykczxf_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GEThykczxf_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETscjkhxjyeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETscjkhxjyeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETscjkhxjyeByHandOverIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout; being a separate class from GETscjkhxjyeCompletedEventArgs lets a handler
        /// subscribe to one call without receiving the other.
        /// </summary>
        private object[] results;
        internal GETscjkhxjyeByHandOverIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETsysk_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETsysk_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETsysk_xjjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETsysk_xjjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETthje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETthje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETthje_xjjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETthje_xjjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETwsshk_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETwsshk_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETxsje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETxsje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GETxsje_xjjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GETxsje_xjjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAllPayMethodMoneyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllPayMethodMoneyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetDailyCollectDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDailyCollectDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetDailyCollectListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDailyCollectListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetLastHandOverCashDatetimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLastHandOverCashDatetimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetNewHandOverIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNewHandOverIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSBillDetailInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSBillDetailInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSBillListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSBillListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSComputerSNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSComputerSNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSHandOverListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSHandOverListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSPrinterListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSPrinterListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetPOSSellAllDataListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPOSSellAllDataListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetUnaccountingDailyCollectIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUnaccountingDailyCollectIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetWarehouseNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWarehouseNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class HandOverAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal HandOverAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class HandOverCashCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Same layout; a failed or cancelled call still arrives here, so a handler must check the
        /// base Error and Cancelled before acting on the results.
        /// </summary>
        internal HandOverCashCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class HandOverIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal HandOverIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertOpenMoneyBoxCommandCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertOpenMoneyBoxCommandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertPOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertPOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class NotifyDownloadBaseInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal NotifyDownloadBaseInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class POSIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal POSIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class POSSellAccountingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Same layout; check the base Error and Cancelled before trusting whatever the results
        /// array holds.
        /// </summary>
        internal POSSellAccountingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class POSSellClearAccountingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal POSSellClearAccountingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class POSUsedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal POSUsedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateBaseInfoDownloadTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateBaseInfoDownloadTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdatePOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatePOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdatePOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatePOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UploadLocalDataAndAccountingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Same layout as every other arguments class here: an internal constructor, the results
        /// array kept by reference, and the error, cancel and state values passed to the base
        /// class.
        /// </summary>
        internal UploadLocalDataAndAccountingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
