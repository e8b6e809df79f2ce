// The completion delegates and event arguments of the ServiceAccount proxy's asynchronous calls.
namespace ClassLibraryOperation.ServiceAccount {
    /// <summary>
    /// Each delegate is the handler type for the Completed event of the ServiceAccount call with
    /// the same name. Its second argument carries that call's outcome.
    /// </summary>
    public delegate void AccountNameStateCompletedEventHandler(object sender, AccountNameStateCompletedEventArgs e);

    public delegate void AccountUsingCompletedEventHandler(object sender, AccountUsingCompletedEventArgs e);

    public delegate void ActiveAccountCompletedEventHandler(object sender, ActiveAccountCompletedEventArgs e);

    public delegate void DeleteAccountInfoCompletedEventHandler(object sender, DeleteAccountInfoCompletedEventArgs e);

    public delegate void GetAccountListCompletedEventHandler(object sender, GetAccountListCompletedEventArgs e);

    public delegate void GetMoneyAccountBalanceListCompletedEventHandler(object sender, GetMoneyAccountBalanceListCompletedEventArgs e);

    public delegate void GetMoneyBLBalanceListCompletedEventHandler(object sender, GetMoneyBLBalanceListCompletedEventArgs e);

    public delegate void GetMoneyBLBookCompletedEventHandler(object sender, GetMoneyBLBookCompletedEventArgs e);

    public delegate void GetMoneyBookCompletedEventHandler(object sender, GetMoneyBookCompletedEventArgs e);

    public delegate void GetSummaryCategoryListCompletedEventHandler(object sender, GetSummaryCategoryListCompletedEventArgs e);

    public delegate void InsertAccountInfoCompletedEventHandler(object sender, InsertAccountInfoCompletedEventArgs e);

    public delegate void UpdateAccountInfoCompletedEventHandler(object sender, UpdateAccountInfoCompletedEventArgs e);

    public delegate void UpdateAccountInitBalanceCompletedEventHandler(object sender, UpdateAccountInitBalanceCompletedEventArgs e);

    public partial class AccountNameStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the array given to the constructor itself, not a copy, so any later change the
        /// sender makes to that array shows here.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only this assembly creates these arguments. Exception, cancelled and
        /// userState go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal AccountNameStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // A null results array is kept as null, and its length and element types are not
            // checked here.
            this.results = results;
        }
    }

    public partial class AccountUsingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout as AccountNameStateCompletedEventArgs: the raw results plus the base
        /// completion state. Every argument class in this file follows it.
        /// </summary>
        private object[] results;
        internal AccountUsingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class ActiveAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ActiveAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class DeleteAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetAccountListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAccountListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyAccountBalanceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyAccountBalanceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyBLBalanceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyBLBalanceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyBLBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyBLBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetMoneyBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMoneyBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSummaryCategoryListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSummaryCategoryListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateAccountInitBalanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// AsyncCompletedEventArgs.RaiseExceptionIfNecessary throws when Error is set or the call
        /// was cancelled, so a handler should check those before using any result.
        /// </summary>
        private object[] results;
        internal UpdateAccountInitBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
