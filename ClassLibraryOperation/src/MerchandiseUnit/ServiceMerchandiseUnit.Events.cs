// The completion delegates and event arguments of the ServiceMerchandiseUnit proxy's asynchronous calls.
namespace ClassLibraryOperation.MerchandiseUnit {
    /// <summary>
    /// Check e.Error and e.Cancelled before reading any result of the call.
    /// </summary>
    public delegate void DeleteMerchandiseUnitCompletedEventHandler(object sender, DeleteMerchandiseUnitCompletedEventArgs e);

    public delegate void GetMerchandiseUnitCompletedEventHandler(object sender, GetMerchandiseUnitCompletedEventArgs e);

    public delegate void InsertMerchandiseUnitCompletedEventHandler(object sender, InsertMerchandiseUnitCompletedEventArgs e);

    public delegate void UpdateMerchandiseUnitInfoCompletedEventHandler(object sender, UpdateMerchandiseUnitInfoCompletedEventArgs e);

    public partial class DeleteMerchandiseUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Internal, so only this assembly builds these; handlers read Error, Cancelled and
        /// UserState from the base class.
        /// </summary>
        internal DeleteMerchandiseUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Keeps the caller's array reference, not a copy, so later changes to that array show
            // through here.
            this.results = results;
        }
    }

    public partial class InsertMerchandiseUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertMerchandiseUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateMerchandiseUnitInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMerchandiseUnitInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
