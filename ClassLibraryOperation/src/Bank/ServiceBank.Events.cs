// The completion delegates and event arguments of the ServiceBank proxy's asynchronous calls.
namespace ClassLibraryOperation.Bank {
    /// <summary>
    /// A failed or cancelled call still raises completion, so handlers check e.Error and
    /// e.Cancelled before reading any result.
    /// </summary>
    public delegate void DeleteBankInfoCompletedEventHandler(object sender, DeleteBankInfoCompletedEventArgs e);

    public delegate void GetBankListCompletedEventHandler(object sender, GetBankListCompletedEventArgs e);

    public delegate void InsertBankInfoCompletedEventHandler(object sender, InsertBankInfoCompletedEventArgs e);

    public delegate void InsertSystemAutoBankCompletedEventHandler(object sender, InsertSystemAutoBankCompletedEventArgs e);

    public delegate void UpdateBankInfoCompletedEventHandler(object sender, UpdateBankInfoCompletedEventArgs e);

    public partial class DeleteBankInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the array reference as passed, not a copy, with values in the order the SOAP
        /// response returned them.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly builds these arguments; the base class keeps the
        /// exception, cancel flag and caller's state token of each completed call.
        /// </summary>
        internal DeleteBankInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertBankInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertBankInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertSystemAutoBankCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertSystemAutoBankCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateBankInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateBankInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
